/*
 * Records operator payments, lists them per lab, and reads or updates balance details, all by
 * forwarding to PaymentDB.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class PaymentManager
    {
        public static bool InsertOperatorPaymentDetails(Payment _pay)
        {
            return PaymentDB.InsertOperatorPaymentDetails(_pay);
        }

        public static PaymentCollection GetPaymentDetailsBylabid(string labid)
        {
            return PaymentDB.GetPaymentDetailsBylabid(labid);
        }

        /// <summary>
        /// Balance reads are keyed by device id, while payment lists are keyed by lab id.
        /// </summary>
        public static Payment getBlncDetailByDeviceID(string deviceID)
        {
            return PaymentDB.getBlncDetailByDeviceID(deviceID);
        }

        /// <summary>
        /// Saves a changed balance from a Payment object, separately from
        /// InsertOperatorPaymentDetails.
        /// </summary>
        public static bool UpdateBalnceDetails(Payment _pay)
        {
            return PaymentDB.UpdateBalnceDetails(_pay);
        }
    }
}
