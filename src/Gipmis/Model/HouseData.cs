/*
 * Plain data types for one house listing: the listing itself, its layout, its floor and its
 * owner's contact details, plus the sale/rent and category enums. HouseEdit copies these into its
 * controls and writes them back. It casts HouseDataSubType to and from the type combo's index, so
 * the enum order must stay in step with that list. Nested objects and strings start non-null, so
 * the editor can read and assign through them directly.
 */
namespace Gipmis.Model
{
    /// <summary>
    /// 房源类型，顺序与房源编辑窗口的类型下拉框一致
    /// </summary>
    public enum HouseDataSubType
    {
        Residence,
        Villa,
        Shop,
        Office,
        Factory,
        Warehouse,
        Land,
        Park,
        Other
    }

    public enum HouseDataType
    {
        Sell,
        Rent
    }

    public class HouseType
    {
        public int RoomCount { get; set; }
        public int HallCount { get; set; }
        public int ToiletCount { get; set; }

        public override string ToString()
        {
            // For 3 rooms, 2 halls and 1 toilet this gives "3室2厅1卫".
            return RoomCount + "室" + HallCount + "厅" + ToiletCount + "卫";
        }
    }

    public class HouseFloor
    {
        public int ProFloor { get; set; }
    }

    public class CustomerData
    {
        public string Customer { get; set; } = string.Empty;
        public string CustomerTel { get; set; } = string.Empty;
        public string HouseAddress { get; set; } = string.Empty;
    }

    /// <summary>
    /// 房源信息
    /// </summary>
    public class HouseData
    {
        public HouseDataSubType SubType { get; set; }
        /// <summary>
        /// Holds the combo's display text next to SubType; the editor sets both together.
        /// </summary>
        public string SubTypeName { get; set; } = string.Empty;
        public HouseDataType DataType { get; set; }
        //楼盘名称
        public string Wymc { get; set; } = string.Empty;
        //小区名称
        public string CommName { get; set; } = string.Empty;
        public string AreaName { get; set; } = string.Empty;
        public string Address { get; set; } = string.Empty;
        //建成年份
        public int HouseAge { get; set; }
        public HouseType HouseType { get; set; } = new HouseType();
        public HouseFloor HouseFloor { get; set; } = new HouseFloor();
        public float BuildArea { get; set; }
        public float Price { get; set; }
        public string FitmentType { get; set; } = string.Empty;
        public string ShortHouseOri { get; set; } = string.Empty;
        public string Status { get; set; } = string.Empty;
        public CustomerData CustomerData { get; set; } = new CustomerData();
        //经度,纬度
        public string MapInfo { get; set; } = string.Empty;
        //来源网页
        public string CurrentUrl { get; set; } = string.Empty;
    }
}
