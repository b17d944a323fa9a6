/*
 * Handles links between users and events through RelUserEventDB. Writes accept one RelUserEvent or
 * a whole collection and return bool. Reads come in several forms for the same operator id: a
 * DataSet, a RelUserEventCollection, a DataTable, a second DataSet, and a lab-related DataSet.
 * User lists per event can be narrowed by lab, and user lists can be taken over a date range
 * passed as strings.
 */
using System.Data;
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class RelUserEventManager
    {
        public static bool InsertOrUpdateRelUserEvent(RelUserEvent _event)
        {
            return RelUserEventDB.InsertOrUpdateRelUserEvent(_event);
        }

        public static RelUserEventCollection getAssignedOperator()
        {
            return RelUserEventDB.getAssignedOperator();
        }

        /// <summary>
        /// Returns the operator's events as a DataSet; the methods below give the same lookup as a
        /// collection or a DataTable.
        /// </summary>
        public static DataSet GetAllEventByOperatorId(string OperatorId)
        {
            return RelUserEventDB.GetAllEventByOperatorId(OperatorId);
        }

        /// <summary>
        /// Calls RelUserEventDB.GetAllEvenstByOperatorId, whose spelling differs from this method's
        /// name.
        /// </summary>
        public static RelUserEventCollection GetAllEventsByOperatorId(string OperatorId)
        {
            return RelUserEventDB.GetAllEvenstByOperatorId(OperatorId);
        }

        public static DataTable GetAllEventsByOperatorId_New(string OperatorId)
        {
            return RelUserEventDB.GetAllEventsByOperatorId_New(OperatorId);
        }

        public static DataTable GetAlluserbyEventId(string EventId)
        {
            return RelUserEventDB.GetAlluserbyEventId(EventId);
        }

        /// <summary>
        /// Takes the whole link collection in one call, unlike InsertOrUpdateRelUserEvent above.
        /// </summary>
        public static bool InsertOrUpdateRelUserEventCollection(RelUserEventCollection _reluserevecol)
        {
            return RelUserEventDB.InsertOrUpdateRelUserEventCollection(_reluserevecol);
        }
        public static RelUserEventCollection GetOperatorListByEventId(string _eventid)
        {
            return RelUserEventDB.GetOperatorListByEventId(_eventid);
        }

        public static DataSet GetAllEventsByOperatorId_New1(string OperatorId)
        {
            return RelUserEventDB.GetAllEventsByOperatorId_New1(OperatorId);
        }


        /// <summary>
        /// The operator id is matched as the user id of each link.
        /// </summary>
        public static RelUserEventCollection getAllLabByUserId(string OperatorId)
        {
            return RelUserEventDB.getAllLabByUserId(OperatorId);
        }

        /// <summary>
        /// Despite the ByLabId suffix, only an operator id is taken.
        /// </summary>
        public static DataSet GetAllEventsByOperatorId_ByLabId(string operatorId)
        {
            return RelUserEventDB.GetAllEventsByOperatorId_ByLabId(operatorId);
        }



        /// <summary>
        /// Overload of the one-argument GetAlluserbyEventId that also passes a LabId.
        /// </summary>
        public static DataTable GetAlluserbyEventId(string EventId, string LabId)
        {
            return RelUserEventDB.GetAlluserbyEventId(EventId, LabId);
        }
        /// <summary>
        /// from and to are strings, so the caller formats the dates.
        /// </summary>
        public static DataTable GetAlluserbyDate(string from, string to, string labid)
        {
            return RelUserEventDB.GetAlluserbyDate(from, to, labid);
        }
        /// <summary>
        /// Same string date range, but narrowed by event id instead of lab id.
        /// </summary>
        public static DataTable GetAllEventuserbyDate(string fromDate, string todate, string EventId)
        {
            return RelUserEventDB.GetAllEventuserbyDate(fromDate, todate, EventId);
        }
    }
}
