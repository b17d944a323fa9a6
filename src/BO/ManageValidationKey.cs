/*
 * Data holder linking a Pid and a mobile number to a validation key.
 */
namespace eAccuster.BO
{
    public class ManageValidationKey
    {
        public string Pid { get; set; }
        public string MobileNo { get; set; }
        public string ValidationKey { get; set; }
    }
}
