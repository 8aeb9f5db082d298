/*
 * Reply carrying a single equipment code inside equipmentClass.
 */
namespace DalneVia.result
{
    public class EquipmentResult : BaseResult
    {
        public EquipmentClass equipmentClass { get; set; }
    }

    public class EquipmentClass
    {
        public string equipmentCode { get; set; }
    }
}
