namespace DalneVia.form
{
    /// <summary>
    /// The terminal number of this machine, known by its cashier address; treType tells add from delete.
    /// </summary>
    public class EquipmentNumberForm : BaseForm
    {
        public string cashierAddress { get; set; }
        public string treType { get; set; }
        public string equipmentCode { get; set; }
    }
}
