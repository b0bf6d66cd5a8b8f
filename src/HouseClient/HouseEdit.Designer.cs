using System.Drawing;
using System.Windows.Forms;
using Gipmis.Client.Controls;

namespace HouseClient
{
    partial class HouseEdit
    {
        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            // 房源基本信息
            AddTo(this, new Label(), 10, 15, 45, "类型：");
            cbHouseType = AddTo(this, NewComboBox("普通住宅", "别墅", "商铺", "写字楼", "厂房", "仓库", "土地", "车位", "其它"), 55, 12, 100);
            rbDataTypeSell = AddTo(this, new RadioButton(), 165, 12, 55, "出售");
            rbDataTypeRent = AddTo(this, new RadioButton(), 225, 12, 55, "出租");
            cbNewHouse = AddTo(this, new CheckBox(), 290, 12, 70, "新盘");
            AddTo(this, new Label(), 10, 45, 70, "楼盘名称：");
            txtWymc = AddTo(this, new ComboBox(), 80, 42, 150);
            label1 = AddTo(this, new Label(), 240, 45, 80, "小区名称：");
            txtCommonName = AddTo(this, new ComboBox(), 320, 42, 160);
            AddTo(this, new Label(), 10, 75, 70, "板块：");
            txtAreaName = AddTo(this, new TextBox(), 80, 72, 150);
            AddTo(this, new Label(), 240, 75, 80, "地址：");
            txtAddress = AddTo(this, new TextBox(), 320, 72, 160);
            label2 = AddTo(this, new Label(), 10, 105, 70, "产证面积：");
            txtbuildArea = AddTo(this, new NumberTextBox(), 80, 102, 110);
            AddTo(this, new Label(), 195, 105, 40, "平米");
            label34 = AddTo(this, new Label(), 240, 105, 80, "实际面积：");
            txtUseArea = AddTo(this, new NumberTextBox(), 320, 102, 110);
            AddTo(this, new Label(), 435, 105, 40, "平米");
            AddTo(this, new Label(), 10, 135, 70, "价格：");
            txtprice = AddTo(this, new NumberTextBox(), 80, 132, 110);
            lbPriceUnit = AddTo(this, new Label(), 195, 135, 45, "万元");
            AddTo(this, new Label(), 240, 135, 80, "建成年份：");
            txtHouseAge = AddTo(this, new NumberTextBox(), 320, 132, 110);
            pnlHouseType = AddTo(this, new Panel { Height = 26 }, 10, 160, 230);
            AddTo(pnlHouseType, new Label(), 0, 5, 70, "户型：");
            txtRoom = AddTo(pnlHouseType, new NumberTextBox(), 70, 2, 30);
            AddTo(pnlHouseType, new Label(), 102, 5, 20, "室");
            txtHall = AddTo(pnlHouseType, new NumberTextBox(), 122, 2, 30);
            AddTo(pnlHouseType, new Label(), 154, 5, 20, "厅");
            txtToilet = AddTo(pnlHouseType, new NumberTextBox(), 174, 2, 30);
            AddTo(pnlHouseType, new Label(), 206, 5, 20, "卫");
            pnlFloor = AddTo(this, new Panel { Height = 26 }, 240, 160, 240);
            AddTo(pnlFloor, new Label(), 0, 5, 80, "所在楼层：");
            txtFloor = AddTo(pnlFloor, new NumberTextBox(), 80, 2, 110);
            AddTo(this, new Label(), 10, 195, 70, "装修：");
            cbFitment = AddTo(this, NewComboBox("毛坯", "普通装修", "中装", "精装修", "豪华装修", "其它"), 80, 192, 150);
            AddTo(this, new Label(), 240, 195, 80, "朝向：");
            cbHouseOri = AddTo(this, NewComboBox("东", "南", "西", "北", "东西", "南北", "东南", "东北", "西南"), 320, 192, 110);
            AddTo(this, new Label(), 10, 225, 70, "状态：");
            cbStatus = AddTo(this, NewComboBox("有效", "无效"), 80, 222, 150);
            pnlRent = AddTo(this, new Panel { Height = 26 }, 240, 220, 240);
            AddTo(pnlRent, new Label(), 0, 5, 80, "付款方式：");
            AddTo(pnlRent, NewComboBox("押一付三", "押一付一", "押二付一", "半年付", "年付"), 80, 2, 110).SelectedIndex = 0;
            lbSetHousePic = AddTo(this, new LinkLabel(), 10, 255, 100, "房源默认图片");
            lbWaterSetting = AddTo(this, new LinkLabel(), 115, 255, 65, "水印设置");
            lbTransWater = AddTo(this, new LinkLabel(), 185, 255, 65, "水印帮助");
            linkLabel_FromPageUrl = AddTo(this, new LinkLabel(), 255, 255, 65, "来源网页");
            linkLabel2 = AddTo(this, new LinkLabel(), 325, 255, 65, "学校管理");
            But_TitleHelper = AddTo(this, new Button(), 10, 278, 100, "标题助手");
            But_ContentHelper = AddTo(this, new Button(), 115, 278, 100, "内容助手");

            // 房源描述，全屏编辑时盖住整个窗口，所以放在最前面
            groupBox1 = AddTo(this, new GroupBox { Height = 305 }, 500, 5, 490, "房源描述");
            groupBox1.BringToFront();
            AddTo(groupBox1, new TextBox { Multiline = true, Height = 240, ScrollBars = ScrollBars.Vertical, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right }, 10, 20, 470);
            btnHader = AddTo(groupBox1, new Button { Anchor = AnchorStyles.Bottom | AnchorStyles.Left }, 10, 268, 75, "页眉");
            btnBottom = AddTo(groupBox1, new Button { Anchor = AnchorStyles.Bottom | AnchorStyles.Left }, 90, 268, 75, "页脚");
            btnFullSureen = AddTo(groupBox1, new Button { Anchor = AnchorStyles.Bottom | AnchorStyles.Right }, 400, 268, 80, "全屏编辑");

            tabControl1 = AddTo(this, new TabControl { Height = 355 }, 10, 315, 980);
            tabPage6 = new TabPage("住宅");
            tabPage3 = new TabPage("别墅");
            tabPage4 = new TabPage("商铺");
            tabPage5 = new TabPage("写字楼");
            tabPage1 = new TabPage("客户");
            tabPage8 = new TabPage("地图");
            tabControl1.TabPages.AddRange(new TabPage[] { tabPage6, tabPage3, tabPage4, tabPage5, tabPage1, tabPage8 });

            // 住宅
            rbSellList = AddTo(tabPage6, new CheckedListBox { Height = 180, CheckOnClick = true }, 10, 10, 150);
            rbSellList.Items.AddRange(new object[] { "燃气", "暖气", "电梯", "车位", "宽带", "电话", "有线电视" });
            cbSellSelectAll = AddTo(tabPage6, new CheckBox(), 10, 195, 80, "全选");
            llFeeCount = AddTo(tabPage6, new LinkLabel(), 180, 10, 80, "税费计算");
            gbSellFee = AddTo(tabPage6, new GroupBox { Height = 285, Visible = false }, 180, 30, 770, "税费计算");
            AddTo(gbSellFee, new Label(), 10, 25, 70, "首套契税：");
            txtBargainRate1 = AddTo(gbSellFee, new NumberTextBox(), 80, 22, 50, "1.5");
            AddTo(gbSellFee, new Label(), 135, 25, 20, "%");
            AddTo(gbSellFee, new Label(), 170, 25, 70, "二套契税：");
            txtBargainRate2 = AddTo(gbSellFee, new NumberTextBox(), 240, 22, 50, "3");
            AddTo(gbSellFee, new Label(), 295, 25, 20, "%");
            cbIsFull = AddTo(gbSellFee, NewComboBox("全额", "差额"), 10, 55, 80);
            lbDifPrice = AddTo(gbSellFee, new Label(), 100, 58, 45, "差价：");
            txtDifPrice = AddTo(gbSellFee, new NumberTextBox(), 145, 55, 60);
            AddTo(gbSellFee, new Label(), 215, 58, 45, "个税：");
            txtUserCess = AddTo(gbSellFee, new NumberTextBox(), 260, 55, 50);
            AddTo(gbSellFee, new Label(), 315, 58, 20, "%");
            cbIsPrivate = AddTo(gbSellFee, NewComboBox("商品房", "公房"), 10, 85, 80);
            lbLandCess = AddTo(gbSellFee, new Label(), 100, 88, 80, "土地出让金：");
            txtLandCess = AddTo(gbSellFee, new NumberTextBox(), 180, 85, 50, "1");
            txtLandCessUnit = AddTo(gbSellFee, new Label(), 235, 88, 20, "%");
            cbIsFive = AddTo(gbSellFee, NewComboBox("满五年", "不满五年"), 10, 115, 80);
            lbSellCess = AddTo(gbSellFee, new Label(), 100, 118, 80, "营业税：");
            txtSellCess = AddTo(gbSellFee, new NumberTextBox(), 180, 115, 50, "5.6");
            txtSellCessUnit = AddTo(gbSellFee, new Label(), 235, 118, 20, "%");
            btnHideSellFee = AddTo(gbSellFee, new Button(), 10, 150, 80, "隐藏");
            txtFeeInfo = AddTo(gbSellFee, new TextBox { Multiline = true, ReadOnly = true, Height = 250 }, 350, 20, 410);

            // 别墅：每组单选放在自己的面板里
            Panel pnlVillaCar = AddTo(tabPage3, new Panel { Height = 26 }, 10, 10, 460);
            AddTo(pnlVillaCar, new Label(), 0, 5, 50, "车库：");
            rbVillaCar_0 = AddTo(pnlVillaCar, new RadioButton(), 50, 2, 50, "无");
            rbVillaCar_1 = AddTo(pnlVillaCar, new RadioButton(), 100, 2, 50, "有");
            lbVillaCar = AddTo(pnlVillaCar, new Label(), 160, 5, 70, "车库编号：");
            txtVillaNumber = AddTo(pnlVillaCar, new TextBox(), 230, 2, 100);
            Panel pnlVillaGarden = AddTo(tabPage3, new Panel { Height = 26 }, 10, 40, 460);
            AddTo(pnlVillaGarden, new Label(), 0, 5, 50, "花园：");
            cbVillaGarden_0 = AddTo(pnlVillaGarden, new RadioButton(), 50, 2, 50, "无");
            cbVillaGarden_1 = AddTo(pnlVillaGarden, new RadioButton(), 100, 2, 50, "有");
            lbVillaGarden = AddTo(pnlVillaGarden, new Label(), 160, 5, 70, "花园面积：");
            txtVillaGarden = AddTo(pnlVillaGarden, new TextBox(), 230, 2, 100);
            Panel pnlVillaParking = AddTo(tabPage3, new Panel { Height = 26 }, 10, 70, 460);
            AddTo(pnlVillaParking, new Label(), 0, 5, 50, "车位：");
            rbVillaHaveparking_0 = AddTo(pnlVillaParking, new RadioButton(), 50, 2, 50, "无");
            rbVillaHaveparking_1 = AddTo(pnlVillaParking, new RadioButton(), 100, 2, 50, "有");
            lbVillaCarCount = AddTo(pnlVillaParking, new Label(), 160, 5, 70, "车位数：");
            txtVillaCarCount = AddTo(pnlVillaParking, new TextBox(), 230, 2, 100);
            rbVillaHaveList = AddTo(tabPage3, new CheckedListBox { Height = 150, CheckOnClick = true }, 10, 105, 150);
            rbVillaHaveList.Items.AddRange(new object[] { "花园", "露台", "地下室", "阁楼", "泳池", "燃气", "暖气" });
            cbVillaHave_All = AddTo(tabPage3, new CheckBox(), 10, 260, 80, "全选");

            // 商铺
            rbShopHaveList = AddTo(tabPage4, new CheckedListBox { Height = 180, CheckOnClick = true }, 10, 10, 150);
            rbShopHaveList.Items.AddRange(new object[] { "水", "电", "燃气", "空调", "排污", "停车位", "仓储" });
            cbShopHave_All = AddTo(tabPage4, new CheckBox(), 10, 195, 80, "全选");

            // 客户
            AddTo(tabPage1, new Label(), 10, 13, 80, "客户名称：");
            txtCustomer = AddTo(tabPage1, new TextBox(), 90, 10, 150);
            AddTo(tabPage1, new Label(), 260, 13, 80, "客户电话：");
            txtCustomerTel = AddTo(tabPage1, new TextBox(), 340, 10, 150);
            AddTo(tabPage1, new Label(), 10, 43, 80, "房屋地址：");
            txtCustomerAddress = AddTo(tabPage1, new TextBox(), 90, 40, 400);
            AddTo(tabPage1, new Label(), 10, 73, 80, "钥匙编号：");
            txtKey = AddTo(tabPage1, new TextBox(), 90, 70, 150);
            AddTo(tabPage1, new Label(), 10, 103, 80, "备注：");
            txtRemark = AddTo(tabPage1, new TextBox { Multiline = true, Height = 120 }, 90, 100, 400);
            btnAddHouseDb = AddTo(tabPage1, new Button(), 90, 230, 120, "添加到客户库");

            cbHouseType.SelectedIndexChanged += cbHouseType_SelectedIndexChanged;
            rbDataTypeSell.CheckedChanged += rbDataTypeSell_CheckedChanged;
            txtWymc.SelectedIndexChanged += txtWymc_SelectedIndexChanged;
            txtbuildArea.TextChanged += txtprice_TextChanged;
            txtprice.TextChanged += txtprice_TextChanged;
            txtBargainRate1.TextChanged += txtprice_TextChanged;
            txtBargainRate2.TextChanged += txtprice_TextChanged;
            txtDifPrice.TextChanged += txtprice_TextChanged;
            txtUserCess.TextChanged += txtprice_TextChanged;
            txtLandCess.TextChanged += txtprice_TextChanged;
            txtSellCess.TextChanged += txtprice_TextChanged;
            cbIsFull.SelectedIndexChanged += cbIsPrivate_SelectedIndexChanged;
            cbIsPrivate.SelectedIndexChanged += cbIsPrivate_SelectedIndexChanged;
            cbIsFive.SelectedIndexChanged += cbIsPrivate_SelectedIndexChanged;
            cbSellSelectAll.CheckedChanged += cbSellSelectAll_CheckedChanged;
            llFeeCount.LinkClicked += llFeeCount_LinkClicked;
            btnHideSellFee.Click += btnHideSellFee_Click;
            rbVillaCar_0.CheckedChanged += rbVillaCar_1_CheckedChanged;
            rbVillaCar_1.CheckedChanged += rbVillaCar_1_CheckedChanged;
            cbVillaGarden_0.CheckedChanged += cbVillaGarden_1_CheckedChanged;
            cbVillaGarden_1.CheckedChanged += cbVillaGarden_1_CheckedChanged;
            rbVillaHaveparking_0.CheckedChanged += rbVillaHaveparking_1_CheckedChanged;
            rbVillaHaveparking_1.CheckedChanged += rbVillaHaveparking_1_CheckedChanged;
            cbVillaHave_All.CheckedChanged += cbVillaHave_All_CheckedChanged;
            cbShopHave_All.CheckedChanged += cbShopHave_All_CheckedChanged;
            lbSetHousePic.MouseHover += lbSetHousePic_MouseHover;
            lbSetHousePic.LinkClicked += lbSetHousePic_LinkClicked;
            lbWaterSetting.LinkClicked += lbWaterSetting_LinkClicked;
            lbTransWater.LinkClicked += lbTransWater_LinkClicked;
            linkLabel_FromPageUrl.LinkClicked += linkLabel_FromPageUrl_LinkClicked;
            linkLabel2.LinkClicked += linkLabel2_LinkClicked;
            btnHader.Click += btnHader_Click;
            btnBottom.Click += btnBottom_Click;
            btnFullSureen.Click += btnFullSureen_Click;
            btnAddHouseDb.Click += btnAddHouseDb_Click;
            tabControl1.Selected += tabControl1_Selected;
            rbVillaCar_0.Checked = true;
            cbVillaGarden_0.Checked = true;
            rbVillaHaveparking_0.Checked = true;

            ClientSize = new Size(1000, 680);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "房源编辑";
        }

        #endregion

        private ComboBox cbHouseType, txtWymc, txtCommonName, cbFitment, cbHouseOri, cbStatus, cbIsFull, cbIsPrivate, cbIsFive;
        private RadioButton rbDataTypeSell, rbDataTypeRent, rbVillaCar_0, rbVillaCar_1, cbVillaGarden_0, cbVillaGarden_1, rbVillaHaveparking_0, rbVillaHaveparking_1;
        private CheckBox cbNewHouse, cbSellSelectAll, cbVillaHave_All, cbShopHave_All;
        private Label label1, label2, label34, lbPriceUnit, lbDifPrice, lbLandCess, txtLandCessUnit, lbSellCess, txtSellCessUnit, lbVillaCar, lbVillaGarden, lbVillaCarCount;
        private TextBox txtAreaName, txtAddress, txtFeeInfo, txtVillaNumber, txtVillaGarden, txtVillaCarCount, txtCustomer, txtCustomerTel, txtCustomerAddress, txtKey, txtRemark;
        private NumberTextBox txtbuildArea, txtUseArea, txtprice, txtHouseAge, txtRoom, txtHall, txtToilet, txtFloor, txtBargainRate1, txtBargainRate2, txtDifPrice, txtUserCess, txtLandCess, txtSellCess;
        private Panel pnlHouseType, pnlFloor, pnlRent;
        private LinkLabel lbSetHousePic, lbWaterSetting, lbTransWater, linkLabel_FromPageUrl, linkLabel2, llFeeCount;
        private Button But_TitleHelper, But_ContentHelper, btnHader, btnBottom, btnFullSureen, btnHideSellFee, btnAddHouseDb;
        private GroupBox groupBox1, gbSellFee;
        private TabControl tabControl1;
        private TabPage tabPage6, tabPage3, tabPage4, tabPage5, tabPage1, tabPage8;
        private CheckedListBox rbSellList, rbVillaHaveList, rbShopHaveList;
    }
}
