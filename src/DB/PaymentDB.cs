/*
 * Records lab payments and keeps each device's balance row in DeviceBalance.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class PaymentDB
    {
        /// <summary>
        /// Balance and TopupDate are not part of this insert.
        /// </summary>
        public static bool InsertOperatorPaymentDetails(Payment _pay) => DBHelper.Execute("insert into Payment values (ifnull(@Pkey, lower(hex(randomblob(16)))), @LabId, @DeviceID, @Amount, @PaymentDate)", _pay) > 0;
        public static PaymentCollection GetPaymentDetailsBylabid(string labid) => DBHelper.List<PaymentCollection, Payment>("select * from Payment where LabId = @labid order by PaymentDate desc", new { labid });
        public static Payment getBlncDetailByDeviceID(string deviceID) => DBHelper.One<Payment>("select * from DeviceBalance where DeviceID = @deviceID", new { deviceID });
        /// <summary>
        /// The TopupDate written here is the cut-off ReadEmailDB's AfterTopup uses when counting
        /// results since then.
        /// </summary>
        public static bool UpdateBalnceDetails(Payment _pay) => DBHelper.Execute("insert or replace into DeviceBalance values (@DeviceID, @Balance, @TopupDate)", _pay) > 0;
    }
}
