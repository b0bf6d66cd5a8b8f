/*
 * Handles the events of a house-listing edit form. Switching the listing type rearranges tab
 * pages, labels and panels, and radio and combo choices show or clear the fields that depend on
 * them. Price, area and rate boxes feed a fee summary that is rebuilt into txtFeeInfo, gated by
 * the _isValueChange flag. The add-to-database button reads CurrentData after GetCurrentHouseData,
 * maps its text fields to numeric codes in a string dictionary and passes it to
 * HouseEditHelper.UpdateCustomerInfo, whose callback updates the button through Invoke. The map
 * tab fills an HTML template into the user folder the first time it is selected and shows it in a
 * WebBrowser created on demand.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Gipmis.Model;

namespace HouseClient
{
    public partial class HouseEdit : BaseForm
    {
        #region 房源基本信息
        /// <summary>
        /// 切换房源类型
        /// </summary>
        private void cbHouseType_SelectedIndexChanged(object sender, EventArgs e) {
            // Both helper buttons start visible, and only the tabPage1 branch below hides them
            // again.
            But_TitleHelper.Visible = true;
            But_ContentHelper.Visible = true;
            // Index i of this array pairs with cbHouseType's selected index, so only indexes 0 to
            // 3 have a dedicated page; for any larger index all four pages are removed. The
            // matching page is inserted at position 0 so it becomes the first tab.
            TabPage[] pageCollection = new TabPage[] { tabPage6, tabPage3, tabPage4, tabPage5 }; 
            for (int i = 0; i < pageCollection.Length; i++) { 
                if (i == cbHouseType.SelectedIndex) { 
                    // The Contains check stops the same page being inserted a second time when
                    // this handler runs again with that page already present.
                    if(!tabControl1.TabPages.Contains(pageCollection[i])){
                        tabControl1.TabPages.Insert(0, pageCollection[i]); 
                    } 
                } 
                else {
                   tabControl1.TabPages.Remove(pageCollection[i]);
                }
            }
            //是否为新盘
            if (cbHouseType.SelectedIndex < 3) {
                cbNewHouse.Visible = true;
            }
            else {
                cbNewHouse.Visible = false;
            }
            // Selecting tab 0 makes SelectedTab the page just inserted, or whichever page is then
            // first when no page matched, and that page picks the branch below.
            tabControl1.SelectedIndex = 0;
            string labText = null;
            // The first tab decides the name label and which of pnlHouseType and pnlFloor are
            // shown. For example, index 2 inserts tabPage4, so the label reads 商铺名称 and only the
            // floor panel is visible.
            if (tabControl1.SelectedTab == tabPage4) {
                labText = "商铺名称：";
                pnlHouseType.Visible = false;
                pnlFloor.Visible = true;
            }
            else if (tabPage5 == tabControl1.SelectedTab) {
                labText = "写 字 楼：";
                pnlHouseType.Visible = false;
                pnlFloor.Visible = true;
            }
            else if (tabPage1 == tabControl1.SelectedTab) {
                // The label is built from the selected item's own text, so it follows whatever
                // text the combo holds.
                labText = cbHouseType.SelectedItem.ToString() + "名称：";
                // Index 8 leaves pnlHouseType as it was and labels both area fields 期望面积. Every
                // other index here hides the panel and uses separate 产证面积 and 实际面积 labels.
                if (cbHouseType.SelectedIndex != 8) {
                    label2.Text = "产证面积：";
                    label34.Text = "实际面积：";
                    pnlHouseType.Visible = false;
                }
                else {
                    label2.Text = "期望面积：";
                    label34.Text = "期望面积：";
                }
                pnlFloor.Visible = false;
                But_TitleHelper.Visible = false;
                But_ContentHelper.Visible = false;
            }
            else {
                labText = "小区名称：";
                pnlHouseType.Visible = true;
                pnlFloor.Visible = true;
            }
            label1.Text = labText;

            // When the sell button is checked, its handler is rerun with a null EventArgs.
            // Otherwise the rent view is set, with true passed for indexes below 4 and for index
            // 8.
            if (rbDataTypeSell.Checked) {
                rbDataTypeSell_CheckedChanged(rbDataTypeSell, null);
            }
            else {
                SetOtherRentView(cbHouseType.SelectedIndex < 4 || cbHouseType.SelectedIndex == 8);
            }
        }
        #endregion
        #region 别墅
        /// <summary>
        /// Only rbVillaCar_1 as sender shows txtVillaNumber and its label and moves focus there.
        /// Any other sender, including one that is not a RadioButton and so casts to null, clears
        /// the text and hides both.
        /// </summary>
        private void rbVillaCar_1_CheckedChanged(object sender, EventArgs e) {
            RadioButton rbDataType = sender as RadioButton;
            bool isShow = false;
            if (rbDataType == rbVillaCar_1) {
                isShow = true;
            }
            else {
                txtVillaNumber.Text = string.Empty;
            }
            txtVillaNumber.Visible = isShow;
            lbVillaCar.Visible = isShow;
            if (isShow) {
                txtVillaNumber.Select();
            }
        }



        /// <summary>
        /// 选择全部，联动
        /// </summary>
        private void cbVillaHave_All_CheckedChanged(object sender, EventArgs e) {
            // Passes the villa feature list and its select-all box to SetHaveList, the same helper
            // the shop and sell lists use.
            SetHaveList(rbVillaHaveList, cbVillaHave_All);
        }
        /// <summary>
        /// Follows the rbVillaCar_1 pattern: cbVillaGarden_1 shows and focuses txtVillaGarden, and
        /// any other sender clears and hides it.
        /// </summary>
        private void cbVillaGarden_1_CheckedChanged(object sender, EventArgs e) {
            RadioButton rbDataType = sender as RadioButton;
            bool isShow = false;
            if (rbDataType == cbVillaGarden_1) {
                isShow = true;
            }
            else {
                txtVillaGarden.Text = string.Empty;
            }
            txtVillaGarden.Visible = isShow;
            lbVillaGarden.Visible = isShow;
            if (isShow) {
                txtVillaGarden.Select();
            }
        }

        /// <summary>
        /// Follows the same pattern for the parking count box, which is shown only for
        /// rbVillaHaveparking_1.
        /// </summary>
        private void rbVillaHaveparking_1_CheckedChanged(object sender, EventArgs e) {
            RadioButton rbDataType = sender as RadioButton;
            bool isShow = false;
            if (rbDataType == rbVillaHaveparking_1) {
                isShow = true;
            }
            else {
                txtVillaCarCount.Text = string.Empty;
            }
            txtVillaCarCount.Visible = isShow;
            lbVillaCarCount.Visible = isShow;
            if (isShow) {
                txtVillaCarCount.Select();

            }
        }
        #endregion
        #region 商铺

        /// <summary>
        /// 选择全部，联动
        /// </summary>
        private void cbShopHave_All_CheckedChanged(object sender, EventArgs e) {
            SetHaveList(rbShopHaveList, cbShopHave_All);
        }
        #endregion
        #region  二手房
        /// <summary>
        /// 计算相关费用信息
        /// </summary>
        private void txtprice_TextChanged(object sender, EventArgs e) {
            // Each edit of the price recomputes the whole fee summary.
            ReBuilderFeeInfo();
        }

        /// <summary>
        /// 重新计算相关信息
        /// </summary>
        private void ReBuilderFeeInfo() {
            // When _isValueChange is false, nothing is rebuilt and txtFeeInfo keeps its previous
            // text.
            if (_isValueChange) {
                System.Text.StringBuilder sb = new System.Text.StringBuilder(128);
                float[] exeTotal={1f,3f};
                if (txtbuildArea.FloatValue < 90f) {
                    exeTotal[0] = 1f;
                    exeTotal[1] = 3f;
                }
                else if (txtbuildArea.FloatValue < builderSize) {
                    exeTotal[0] = 1.5f;
                    exeTotal[1] = 3f;
                }
                else {
                    exeTotal[0] = 4f;
                    exeTotal[1] = 4f;
                }
                // The transaction service fee is 3 per unit of built area, so an area of 100 gives
                // 300. It is printed without the 万元 unit that the tax lines carry.
                float changeCess = txtbuildArea.FloatValue * 3f;

                // Each tax is the price times a percentage box divided by 100, shown in 万元. For
                // example, a price of 200 and a rate of 1.5 give 3. Both deed-tax lines are always
                // printed.
                sb.AppendLine("首套房契税：" + (txtprice.FloatValue * txtBargainRate1.FloatValue / 100f).ToString() + "万元");
                sb.AppendLine("二套房契税：" + (txtprice.FloatValue * txtBargainRate2.FloatValue / 100f).ToString() + "万元");
              
                // Business tax is printed only while its box is visible. cbIsFive index 1 always
                // taxes the full price; otherwise the difference price is used whenever that box
                // is visible.
                if (txtSellCess.Visible) {
                    if (cbIsFive.SelectedIndex == 1) {
                        sb.AppendLine("营业税：" + (txtprice.FloatValue * txtSellCess.FloatValue / 100f).ToString() + "万元");
                    }
                    else {
                        if (txtDifPrice.Visible) {
                            sb.AppendLine("营业税：" + (txtDifPrice.FloatValue * txtSellCess.FloatValue / 100f).ToString() + "万元");
                        }
                        else {
                            sb.AppendLine("营业税：" + (txtprice.FloatValue * txtSellCess.FloatValue / 100f).ToString() + "万元");
                        }
                    }
                }
                // Income tax uses the difference price while txtDifPrice is shown and the full
                // price otherwise. For example, a difference of 50 at the rate of 20 set by
                // cbIsFull gives 10.
                if (txtDifPrice.Visible) {
                    sb.AppendLine("个税：" + (txtDifPrice.FloatValue * txtUserCess.FloatValue / 100f).ToString() + "万元");
                }
                else {
                    sb.AppendLine("个税：" + (txtprice.FloatValue * txtUserCess.FloatValue / 100f).ToString() + "万元");
                }
                if (txtLandCess.Visible) {
                    // Price times the txtLandCess rate. For example, 150 at a rate of 1 gives
                    // 1.5万元.
                    sb.AppendLine("土地出让金：" + (txtprice.FloatValue * txtLandCess.FloatValue / 100f).ToString()+"万元");
                
                }
                // The registration fee is the fixed text 80, followed by the service fee taken
                // from changeCess.
                sb.AppendLine("产权登记费：80，" + "交易服务费：" + changeCess);
                sb.Append("\r\n*注：不管产权人和购房人家庭怎样变化（家庭唯一住房是指当前情况下家庭就这一套维一住房）");
                // The summary replaces txtFeeInfo's text rather than adding to it.
                txtFeeInfo.Text = sb.ToString();
            }
        }


        /// <summary>
        /// One handler serves cbIsFull, cbIsPrivate and cbIsFive, told apart by reference. Any
        /// other sender skips all three branches but still rebuilds the fee text.
        /// </summary>
        private void cbIsPrivate_SelectedIndexChanged(object sender, EventArgs e) {
            ComboBox comboClick = sender as ComboBox;
            bool val;
            if (comboClick == cbIsFull) {
                // A non-zero cbIsFull index shows the difference price and sets the income tax
                // rate to 20. Index 0 hides it and sets the rate to 3.
                val = comboClick.SelectedIndex != 0;
                lbDifPrice.Visible = val;
                txtDifPrice.Visible = val;
                if (val) {
                    txtUserCess.Text = "20";
                }
                else {
                    txtUserCess.Text = "3";
                }
            }
            else if (comboClick == cbIsPrivate) {
                val = comboClick.SelectedIndex != 0;
                lbLandCess.Visible = val;
                txtLandCess.Visible = val;
                txtLandCessUnit.Visible = val;
            }
            else if (comboClick == cbIsFive) {
                // Business tax is shown for a non-zero cbIsFive index. At index 0 it is shown only
                // when the built area is at least builderSize.
                val = (comboClick.SelectedIndex != 0) || (txtbuildArea.FloatValue >= builderSize);
                lbSellCess.Visible = val;
                txtSellCess.Visible = val;
                txtSellCessUnit.Visible = val;
            }
            // The rebuild runs after the visibility changes because ReBuilderFeeInfo branches on
            // Visible to choose which lines and bases to use.
            ReBuilderFeeInfo();
        }
        #endregion
        #region 其它
        private void lbSetHousePic_MouseHover(object sender, EventArgs e) {
            // ShowError is used here as a hover hint anchored to the link.
            ShowError("当房源没有图片时，会使用此图片", lbSetHousePic);
        }
        private void lbSetHousePic_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // The user name and password are posted by a page in the user folder, so they stay
            // out of the address, the browser's history and the server's logs.
            string pagePath = System.IO.Path.Combine(HouseCommon.CityManager.UserPath, "SetHousePic.html");
            // The page is rewritten on every click and submits itself on load. The username and
            // password are HTML-attribute-encoded, so quotes or ampersands in them stay inside the
            // value attributes.
            System.IO.File.WriteAllText(pagePath, "<html><body onload=\"document.forms[0].submit()\"><form method=\"post\" action=\"" + StringResource.ServerHost + "user/sethousepic.aspx\">"
                + "<input type=\"hidden\" name=\"username\" value=\"" + System.Web.HttpUtility.HtmlAttributeEncode(HouseGlobal.CurrentUser.UserName) + "\" />"
                + "<input type=\"hidden\" name=\"password\" value=\"" + System.Web.HttpUtility.HtmlAttributeEncode(HouseGlobal.CurrentUser.Password) + "\" /></form></body></html>", System.Text.Encoding.UTF8);
            // The local page path is opened rather than a server URL, so the browser sends the
            // post when it loads the file.
            HouseGlobal.OpenUrl(pagePath);
        }

        private void txtWymc_SelectedIndexChanged(object sender, EventArgs e) {
            // When _isValueChange is set, the community name and its list are cleared before
            // refilling. Otherwise the new names are added to the items already there.
            if (_isValueChange) {
                txtCommonName.Text = string.Empty;
                txtCommonName.Items.Clear();
            }
            // A null or empty result from GetCommonList adds nothing.
            string[] commLst = HouseCommon.CityManager.Instance.GetCommonList(txtWymc.Text);
            if (commLst != null && commLst.Length > 0) {
                txtCommonName.Items.AddRange(commLst);
            }
        }

        private void lbWaterSetting_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // The dialog is disposed after ShowDialog returns, and it takes the form's icon.
            using (WaterForm wf = new WaterForm()) {
                wf.Icon = Icon;
                wf.ShowDialog();
            }
        }

        private void cbSellSelectAll_CheckedChanged(object sender, EventArgs e) {
            SetHaveList(rbSellList, cbSellSelectAll);
        }


        private void txtcommName_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only hides the fee group box; its text is still kept current by ReBuilderFeeInfo.
        /// </summary>
        private void btnHideSellFee_Click(object sender, EventArgs e) {
            gbSellFee.Hide();

        }
        private void llFeeCount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            gbSellFee.Show();
        }
        private void btnHader_Click(object sender, EventArgs e) {
            ShowEditContent(true);
        }

        private void btnBottom_Click(object sender, EventArgs e) {
            ShowEditContent(false);
        }
        /// <summary>
        /// Opens the content template dialog modally. isTop selects header (页眉) or footer (页脚) in
        /// both the title and IsTopContent.
        /// </summary>
        private void ShowEditContent(bool isTop) {
            using (HouseClientHelper.Ui.ContentTemplate ct = new HouseClientHelper.Ui.ContentTemplate()) {
                ct.Icon = Icon;
                ct.Text = "内容模板设置-[" + (isTop ? "页眉" : "页脚") + "]";
                ct.IsTopContent = isTop;
                ct.ShowDialog();
            }
        }

        private void lbTransWater_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            HouseGlobal.OpenUrl(StringResource.ServerHost + "help/water.aspx");
        }

        private void linkLabel_FromPageUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Opens the URL stored on CurrentData.
            HouseGlobal.OpenUrl(CurrentData.CurrentUrl);
        }
        #endregion



        private void btnAddHouseDb_Click(object sender, EventArgs e) {
            // Runs only when CheckBaseForm passes. The customer name then needs at least 2
            // characters and the phone at least 6; otherwise an error is shown beside the button.
            if(CheckBaseForm()){
                if (txtCustomer.Text.Length>1&&txtCustomerTel.Text.Length>5) {
                    // The button is disabled before the asynchronous call so it cannot be pressed
                    // twice, and the callback re-enables it only on failure.
                    btnAddHouseDb.Enabled = false;
                    // GetCurrentHouseData is called before CurrentData is read into tempData.
                    GetCurrentHouseData();
                    HouseData tempData = CurrentData;
                    Dictionary<string, string> customerInfo = new Dictionary<string, string>();
                    
                    //出售出租类型
                    string code ="";
                    // CType is 3 or 4 for a parking sale or rental, and 1 or 2 for every other
                    // subtype.
                    if (tempData.SubType == HouseDataSubType.Park) {
                        code = rbDataTypeSell.Checked ? "3" : "4";
                    }
                    else code = rbDataTypeSell.Checked ? "1" : "2";

                    customerInfo["CType"] = code;
                    customerInfo["InfoSource"] = "到店";

                    //房屋类型
                    code = tempData.SubTypeName;
                    // Subtype names map to codes 1 to 8, and any unlisted name falls back to 1,
                    // the same code as 普通住宅.
                    switch (code) {
                        case "普通住宅":
                            code = "1";
                            break;
                        case "别墅":
                            code = "2";
                            break;
                        case "商铺":
                            code = "3";
                            break;
                        case "写字楼":
                            code = "4";
                            break;
                        case "厂房":
                            code = "5";
                            break;
                        case "仓库":
                            code = "6";
                            break;
                        case "土地":
                            code = "7";
                            break;
                        case "车位":
                            code = "8";
                            break;
                        default:
                            code = "1";
                            break;
                    }
                    customerInfo["BuildType"] = code;
                    //楼盘名称
                    customerInfo["Region"] = tempData.Wymc;
                    //小区名称
                    customerInfo["Round"] = tempData.CommName;
                    customerInfo["Houses"] = tempData.AreaName;

                    // age is the current year minus HouseAge. A HouseAge five below the current
                    // year gives age 5 and code 2. The codes are 1 for up to 2, 2 for up to 5, 3
                    // for up to 10 and 4 beyond that.
                    int age = DateTime.Now.Year - tempData.HouseAge;
                    code = "4";
                    if (age <= 2) code = "1";
                    else if (age <= 5) code = "2";
                    else if (age <= 10) code = "3";

                    customerInfo["HouseYear"] = code;
                    // Each min and max pair for rooms, floor, area and price receives the same
                    // single value from the listing.
                    customerInfo["Room_Min"] = tempData.HouseType.RoomCount.ToString();
                    customerInfo["Room_Max"] = tempData.HouseType.RoomCount.ToString();
                    customerInfo["Floor_Min"] = tempData.HouseFloor.ProFloor.ToString();
                    customerInfo["Floor_Max"] = tempData.HouseFloor.ProFloor.ToString();
                    customerInfo["Aear_Min"] = tempData.BuildArea.ToString();
                    customerInfo["Aear_Max"] = tempData.BuildArea.ToString();
                    customerInfo["Price_Min"] = tempData.Price.ToString();
                    customerInfo["Price_Max"] = tempData.Price.ToString();
                    //装修情况
                    code = tempData.FitmentType;
                    // Unlisted fitment texts are sent unchanged, because this switch, unlike the
                    // subtype one, has no default.
                    switch (code) {
                        case "毛坯": code = "1"; break;
                        case "普通装修": code = "2"; break;
                        case "中装": code = "3"; break;
                        case "精装修": code = "4"; break;
                        case "豪华装修": code = "5"; break;
                        case "其它": code = "6"; break;
                    }
                    customerInfo["Fitment"] = code;
                    //朝向
                    code = tempData.ShortHouseOri;
                    // The orientation switch also has no default, so any other value is sent as it
                    // is.
                    switch (code) {
                        case "东": code = "1"; break;
                        case "南": code = "2"; break;
                        case "西": code = "3"; break;
                        case "北": code = "4"; break;
                        case "东西": code = "5"; break;
                        case "南北": code = "6"; break;
                        case "东南": code = "7"; break;
                        case "东北": code = "8"; break;
                        case "西南": code = "9"; break;
                    }
                    customerInfo["Direct"] = code;
                    //付款方式
                    customerInfo["Pay"] = "";
                    // A status of 有效 gives LimitDate 30 and State 1. Any other status gives 3 for
                    // both.
                    customerInfo["LimitDate"] =(tempData.Status=="有效")?"30": "3";
                    //客户信息
                    customerInfo["CustomerName"] = tempData.CustomerData.Customer;
                    customerInfo["Sex"] = "男";
                    customerInfo["Telephone"] = tempData.CustomerData.CustomerTel;
                    customerInfo["UserAge"] = "";
                    customerInfo["Buy"] = "";
                    customerInfo["WorkPlace"] = "";
                    customerInfo["Purpose"] = "";

                    customerInfo["CustomerType"] = "2";
                    customerInfo["State"] = (tempData.Status == "有效") ? "1" : "3";
                    // The customer's own address is used only when it has at least 3 characters;
                    // otherwise the listing address is sent.
                    customerInfo["Address"] = (tempData.CustomerData.HouseAddress.Length < 3) ? tempData.Address : tempData.CustomerData.HouseAddress;
                    
                    customerInfo["CustomerAsk"] = "";
                    System.Text.StringBuilder sbRemark = new System.Text.StringBuilder();
                    // The remark repeats the main figures in readable form, with the price marked
                    // 万 for sales and /月 otherwise.
                    sbRemark.AppendLine("户型:"+tempData.HouseType);
                    sbRemark.AppendLine("面积:" + tempData.BuildArea.ToString() + "平");
                    sbRemark.AppendLine("价格:" + tempData.Price.ToString() + ((tempData.DataType == HouseDataType.Sell) ? "万" : "/月"));
                    sbRemark.AppendLine("房龄:"+tempData.HouseAge);
                    sbRemark.AppendLine("钥匙编号:"+txtKey.Text);
                    sbRemark.AppendLine("注:" + txtRemark.Text);
                    customerInfo["Remark"] = sbRemark.ToString();
                    // The callback checks IsDisposed and marshals the button update onto the UI
                    // thread through Invoke. Any exception thrown in between, such as from a form
                    // closing, is swallowed.
                    HouseClientHelper.Common.HouseEditHelper.UpdateCustomerInfo(customerInfo, (ret) => {
                        try {
                            if (!this.IsDisposed) {
                                // Success leaves the button disabled and showing 添加成功. Failure
                                // re-enables it with a retry message.
                                string text = ret ? "添加成功" : "操作失败，请重试";
                                Action ac = () => {
                                    btnAddHouseDb.Text = text;
                                    btnAddHouseDb.Enabled = !ret;
                                };
                                this.Invoke(ac);
                            }
                        }
                        catch (Exception) {
                        }
                    });
                }
                else {
                    ShowError("客户名称和电话不能为空", btnAddHouseDb);
                }
            }
        }

        private void cbIsDipost_CheckedChanged(object sender, EventArgs e) {

        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e) {
            if (e.TabPage == tabPage8) {
                // The browser is built once, on the first selection of tabPage8, and later
                // selections reuse it. If the template file is missing, nothing is created, so the
                // next selection tries again.
                if (Map_WebBrowser == null) {
                    string htmlPath = System.IO.Path.Combine(HouseCommon.CityManager.CurrentPath, "MapInfo.html");
                    if (System.IO.File.Exists(htmlPath)) {
                        String changePath = HouseCommon.CityManager.UserPath+"\\MapInfo.html";
                        string htmlStr = System.IO.File.ReadAllText(htmlPath, System.Text.Encoding.UTF8);
                        string mapInfo = (CurrentData != null) ? CurrentData.MapInfo : string.Empty;
                        string jd = string.Empty;
                        string wd = string.Empty;
                        if (!string.IsNullOrEmpty(mapInfo)) {
                            // MapInfo must split into exactly two comma-separated parts, or both
                            // coordinates stay empty. For example, "121.4,31.2" gives jd 121.4 and
                            // wd 31.2.
                            string[] mapInfoArray = mapInfo.Split(',');
                            if (mapInfoArray.Length == 2) {
                                jd = mapInfoArray[0];
                                wd = mapInfoArray[1];
                            }
                        }
                        // Placeholders [0], [1] and [2] in the template receive jd, wd and the
                        // user's city.
                        htmlStr = htmlStr.Replace("[0]", jd);
                        htmlStr = htmlStr.Replace("[1]", wd);
                        htmlStr = htmlStr.Replace("[2]", HouseGlobal.CurrentUser.City);

                        // The old file is deleted first because the writer opens in append mode,
                        // and otherwise earlier content would stay in front of the new page.
                        if (System.IO.File.Exists(changePath)) System.IO.File.Delete(changePath);
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(changePath, true, System.Text.Encoding.UTF8)) {
                            sw.Write(htmlStr);
                            sw.Close();
                        }
                        Map_WebBrowser = new WebBrowser();
                        Map_WebBrowser.Navigated += new WebBrowserNavigatedEventHandler((object obj,
                            WebBrowserNavigatedEventArgs args) => {
                            // After each navigation the page body is scrolled down 15 pixels.
                            Map_WebBrowser.Document.Body.ScrollTop = 15; 
                        });
                        Map_WebBrowser.ScriptErrorsSuppressed = true;
                        Map_WebBrowser.Navigate(changePath);
                        // Parent and Dock are set after Navigate, and the browser still ends up
                        // filling the tab.
                        Map_WebBrowser.Parent = tabPage8;
                        Map_WebBrowser.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            using (HouseClientHelper.Ui.SchoolManager schoolManager = new HouseClientHelper.Ui.SchoolManager()) {
                schoolManager.ShowDialog();
            }
        }
    
        private void btnFullSureen_Click(object sender, EventArgs e) { 
        //全屏
            if (btnFullSureen.Text == "全屏编辑") {
                // The original bounds are saved only while htmlOldLocation is still Point.Empty,
                // so later toggles restore that first layout.
                if (htmlOldLocation.IsEmpty) {
                    htmlOldLocation = groupBox1.Location;
                    htmlOldSize = groupBox1.Size;
                }
                // Full screen puts the box 5 pixels from the left and sizes it to the form's width
                // minus 15 and height minus 60, leaving Top unchanged.
                groupBox1.Left = 5;
                groupBox1.Width = this.Width - 15;
                groupBox1.Height = this.Height - 60;
                btnFullSureen.Text = "返回";
            }
            else {
                groupBox1.Location = htmlOldLocation;
                groupBox1.Size = htmlOldSize;
                btnFullSureen.Text = "全屏编辑";
            }
        }
    }
}
