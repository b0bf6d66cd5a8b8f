/*
 * Code half of the house editor. The constructor loads a HouseData into the controls,
 * CheckBaseForm validates the required fields, and GetCurrentHouseData copies the controls back
 * into that same object. The sale/rent switch changes the price unit and hides the tax calculator
 * for rentals. It shows the rent panel only for some house types. _isValueChange stays false while
 * loading, so handlers can tell loading apart from user edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Gipmis.Model;

namespace HouseClient
{
    public partial class HouseEdit
    {
        /// <summary>
        /// 面积达到此值算大面积房屋，和税费计算的 140 分档一致
        /// </summary>
        private float builderSize = 140f;
        /// <summary>
        /// 为 false 时正在载入房源：不重算税费，不清空小区列表
        /// </summary>
        private bool _isValueChange = false;
        private Point htmlOldLocation;
        private Size htmlOldSize;
        private WebBrowser Map_WebBrowser;

        public HouseData CurrentData { get; set; }

        public HouseEdit(HouseData data) {
            InitializeComponent();
            txtWymc.Items.AddRange(HouseCommon.CityManager.Instance.GetWymcList());
            CurrentData = data;
            // Checking Sell first makes its handler run even for sale listings, which sets the
            // price unit and fee link; for rentals, checking Rent then unchecks Sell and the
            // handler runs again.
            rbDataTypeSell.Checked = true;
            rbDataTypeRent.Checked = data.DataType == HouseDataType.Rent;
            // The enum value is used as the combo index; for example, Park (7) selects "车位".
            cbHouseType.SelectedIndex = (int)data.SubType;
            cbIsFull.SelectedIndex = 0;
            cbIsPrivate.SelectedIndex = 0;
            cbIsFive.SelectedIndex = 0;
            txtWymc.Text = data.Wymc;
            txtCommonName.Text = data.CommName;
            txtAreaName.Text = data.AreaName;
            txtAddress.Text = data.Address;
            // Zero values show as blank fields, and blanks read back as 0, so an unset area or
            // price stays unset.
            txtbuildArea.Text = ToText(data.BuildArea);
            txtprice.Text = ToText(data.Price);
            txtHouseAge.Text = ToText(data.HouseAge);
            txtRoom.Text = ToText(data.HouseType.RoomCount);
            txtHall.Text = ToText(data.HouseType.HallCount);
            txtToilet.Text = ToText(data.HouseType.ToiletCount);
            txtFloor.Text = ToText(data.HouseFloor.ProFloor);
            SelectText(cbFitment, data.FitmentType);
            SelectText(cbHouseOri, data.ShortHouseOri);
            SelectText(cbStatus, data.Status);
            txtCustomer.Text = data.CustomerData.Customer;
            txtCustomerTel.Text = data.CustomerData.CustomerTel;
            txtCustomerAddress.Text = data.CustomerData.HouseAddress;
            // Set last so that every assignment above runs while it is still false.
            _isValueChange = true;
        }

        private static string ToText(float value) {
            return value == 0f ? string.Empty : value.ToString();
        }

        /// <summary>
        /// 选中与文字相同的项，没有时选第一项
        /// </summary>
        private static void SelectText(ComboBox comboBox, string text) {
            // FindStringExact returns -1 when nothing matches, so an empty Status, for example,
            // selects "有效".
            comboBox.SelectedIndex = Math.Max(0, comboBox.FindStringExact(text));
        }

        /// <summary>
        /// 名称、面积和价格必须填写
        /// </summary>
        private bool CheckBaseForm() {
            // Checks stop at the first failure, so only one error balloon appears; the label text
            // without its full-width colon gives "请输入小区名称".
            if (txtCommonName.Text.Trim().Length == 0) {
                ShowError("请输入" + label1.Text.TrimEnd('：'), txtCommonName);
                return false;
            }
            // Blank, non-numeric, zero and negative input all fail here, since FloatValue turns
            // the first two into 0.
            if (txtbuildArea.FloatValue <= 0f) {
                ShowError("请输入面积", txtbuildArea);
                return false;
            }
            if (txtprice.FloatValue <= 0f) {
                ShowError("请输入价格", txtprice);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 把界面上的值写回 CurrentData
        /// </summary>
        private void GetCurrentHouseData() {
            CurrentData.SubType = (HouseDataSubType)cbHouseType.SelectedIndex;
            CurrentData.SubTypeName = cbHouseType.Text;
            // Anything other than Sell is stored as Rent.
            CurrentData.DataType = rbDataTypeSell.Checked ? HouseDataType.Sell : HouseDataType.Rent;
            CurrentData.Wymc = txtWymc.Text;
            CurrentData.CommName = txtCommonName.Text;
            CurrentData.AreaName = txtAreaName.Text;
            CurrentData.Address = txtAddress.Text;
            // Casting truncates, so "2.7" becomes 2 and a blank field becomes 0.
            CurrentData.HouseAge = (int)txtHouseAge.FloatValue;
            CurrentData.HouseType.RoomCount = (int)txtRoom.FloatValue;
            CurrentData.HouseType.HallCount = (int)txtHall.FloatValue;
            CurrentData.HouseType.ToiletCount = (int)txtToilet.FloatValue;
            CurrentData.HouseFloor.ProFloor = (int)txtFloor.FloatValue;
            CurrentData.BuildArea = txtbuildArea.FloatValue;
            CurrentData.Price = txtprice.FloatValue;
            CurrentData.FitmentType = cbFitment.Text;
            CurrentData.ShortHouseOri = cbHouseOri.Text;
            CurrentData.Status = cbStatus.Text;
            CurrentData.CustomerData.Customer = txtCustomer.Text;
            CurrentData.CustomerData.CustomerTel = txtCustomerTel.Text;
            CurrentData.CustomerData.HouseAddress = txtCustomerAddress.Text;
        }

        /// <summary>
        /// 按全选框选中或清除列表的每一项
        /// </summary>
        private void SetHaveList(CheckedListBox list, CheckBox all) {
            // Each item follows the select-all box; an empty list leaves nothing to do.
            for (int i = 0; i < list.Items.Count; i++) {
                list.SetItemChecked(i, all.Checked);
            }
        }

        private void rbDataTypeSell_CheckedChanged(object sender, EventArgs e) {
            if (rbDataTypeSell.Checked) {
                lbPriceUnit.Text = "万元";
                llFeeCount.Visible = true;
                SetOtherRentView(false);
            }
            else {
                lbPriceUnit.Text = "元/月";
                llFeeCount.Visible = false;
                gbSellFee.Visible = false;
                // Rent extras show for indexes 0–3 (residence through office) and 8 (other); for
                // example, factory (4) hides them.
                SetOtherRentView(cbHouseType.SelectedIndex < 4 || cbHouseType.SelectedIndex == 8);
            }
        }

        /// <summary>
        /// 显示或隐藏出租才有的信息
        /// </summary>
        private void SetOtherRentView(bool isShow) {
            pnlRent.Visible = isShow;
        }
    }
}
