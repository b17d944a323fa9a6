/*
 * Data holder for one test result of a user, with the result kept as text.
 */
using System;
namespace eAccuster.BO
{
    public class UserHealthReport
    {
        public string Pkey { get; set; }
        public string UserIdPkey { get; set; }
        public string TestName { get; set; }
        public string Result { get; set; }
        public DateTime ReportDate { get; set; }
    }
}
