/*
 * UI tests for the house editing form HouseEdit. Each opens the form on a HouseData and reaches
 * its private controls and handlers through Reach. The tests check labels, layout, fee text,
 * validation, the customer upload, the picture link and the map page. Some read files under the
 * temp and user folders after the form acts.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gipmis.Client.Controls;
using Gipmis.Client.Utils;
using Gipmis.Model;
using HouseCommon;
using Xunit;

namespace HouseClient.Tests
{
    public class HouseEditTests
    {
        /// <summary>
        /// Show followed by DoEvents lets the form run its Load handlers and pending messages
        /// before the test touches it.
        /// </summary>
        private static HouseEdit Open(HouseData data)
        {
            HouseEdit form = new HouseEdit(data);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void HouseTypeSwitchesFirstPageAndLabels()
        {
            using (HouseEdit form = Open(new HouseData()))
            {
                ComboBox type = Reach.Get<ComboBox>(form, "cbHouseType");
                TabControl tabs = Reach.Get<TabControl>(form, "tabControl1");
                // Index 2 must put tabPage4 first and name label1 商铺名称, index 5 must put tabPage1
                // back first with 仓库名称, and index 8 renames label2 to 期望面积.
                type.SelectedIndex = 2;
                Assert.Same(Reach.Get<TabPage>(form, "tabPage4"), tabs.TabPages[0]);
                Assert.Equal("商铺名称：", Reach.Get<Label>(form, "label1").Text);
                type.SelectedIndex = 5;
                Assert.Same(Reach.Get<TabPage>(form, "tabPage1"), tabs.TabPages[0]);
                Assert.Equal("仓库名称：", Reach.Get<Label>(form, "label1").Text);
                type.SelectedIndex = 8;
                Assert.Equal("期望面积：", Reach.Get<Label>(form, "label2").Text);
            }
        }

        [Fact]
        public void VillaRadioShowsItsBoxAndTheOtherClearsIt()
        {
            using (HouseEdit form = Open(new HouseData { SubType = HouseDataSubType.Villa }))
            {
                TextBox number = Reach.Get<TextBox>(form, "txtVillaNumber");
                // Choosing rbVillaCar_1 shows the number box; choosing rbVillaCar_0 must both hide
                // it and clear the A12 typed into it.
                Reach.Get<RadioButton>(form, "rbVillaCar_1").Checked = true;
                Assert.True(number.Visible);
                number.Text = "A12";
                Reach.Get<RadioButton>(form, "rbVillaCar_0").Checked = true;
                Assert.False(number.Visible);
                Assert.Equal(string.Empty, number.Text);
            }
        }

        [Fact]
        public void SelectAllChecksAndClearsTheList()
        {
            using (HouseEdit form = Open(new HouseData()))
            {
                CheckedListBox list = Reach.Get<CheckedListBox>(form, "rbSellList");
                CheckBox all = Reach.Get<CheckBox>(form, "cbSellSelectAll");
                // Checking the select-all box must check every item, and unchecking it must clear
                // them all.
                all.Checked = true;
                Assert.Equal(list.Items.Count, list.CheckedItems.Count);
                all.Checked = false;
                Assert.Empty(list.CheckedItems);
            }
        }

        [Fact]
        public void FeeTextFollowsPriceRatesAndTaxBase()
        {
            using (HouseEdit form = Open(new HouseData()))
            {
                // The fee link handler is called with a null sender and null arguments, so it must
                // not depend on them.
                Reach.Call(form, "llFeeCount_LinkClicked", null, null);
                Reach.Get<NumberTextBox>(form, "txtbuildArea").Text = "100";
                Reach.Get<NumberTextBox>(form, "txtprice").Text = "200";
                TextBox fee = Reach.Get<TextBox>(form, "txtFeeInfo");
                // With area 100 and price 200 the text must show deed tax 3, income tax 6 and a
                // service fee of 300, and no business tax line.
                Assert.Contains("首套房契税：3万元", fee.Text);
                Assert.Contains("个税：6万元", fee.Text);
                Assert.Contains("交易服务费：300", fee.Text);
                Assert.DoesNotContain("营业税", fee.Text);

                Reach.Get<ComboBox>(form, "cbIsFull").SelectedIndex = 1;
                Reach.Get<NumberTextBox>(form, "txtDifPrice").Text = "50";
                // After choosing the second cbIsFull item and a difference of 50, the rate must
                // become 20 and the tax 10, which is 20 percent of 50.
                Assert.Equal("20", Reach.Get<NumberTextBox>(form, "txtUserCess").Text);
                Assert.Contains("个税：10万元", fee.Text);

                Reach.Get<ComboBox>(form, "cbIsPrivate").SelectedIndex = 1;
                Reach.Get<NumberTextBox>(form, "txtLandCess").Text = "2";
                // With the second cbIsPrivate item and a rate of 2, the land fee must be 4, which
                // is 2 percent of the price 200.
                Assert.Contains("土地出让金：4万元", fee.Text);
            }
        }

        [Fact]
        public void FullScreenCoversTheWindowAndGoesBack()
        {
            using (HouseEdit form = Open(new HouseData()))
            {
                Button full = Reach.Get<Button>(form, "btnFullSureen");
                GroupBox box = Reach.Get<GroupBox>(form, "groupBox1");
                Rectangle bounds = box.Bounds;
                full.PerformClick();
                // Full screen must stretch the group box to the left edge at 5, keep its top and
                // size it to the form less 15 by 60; the second click must restore the saved
                // bounds and the button text.
                Assert.Equal(new Rectangle(5, bounds.Top, form.Width - 15, form.Height - 60), box.Bounds);
                Assert.Equal("返回", full.Text);
                full.PerformClick();
                Assert.Equal(bounds, box.Bounds);
                Assert.Equal("全屏编辑", full.Text);
            }
        }

        [Fact]
        public void CheckBaseFormRefusesMissingPrice()
        {
            using (HouseEdit form = Open(new HouseData { CommName = "万科城一期", BuildArea = 90 }))
            {
                // Community name and area are set but price is not, so the check fails until
                // txtprice gets 150.
                Assert.False((bool)Reach.Call(form, "CheckBaseForm"));
                Reach.Get<NumberTextBox>(form, "txtprice").Text = "150";
                Assert.True((bool)Reach.Call(form, "CheckBaseForm"));
            }
        }

        [Fact]
        public void AddCustomerStoresTheRecordOnTheServer()
        {
            // The number ends in the current ticks modulo 100000000, so each run adds a record
            // that can be told apart from earlier ones.
            string telephone = "139" + DateTime.Now.Ticks % 100000000;
            HouseData shop = new HouseData { SubType = HouseDataSubType.Shop, CommName = "万科城", BuildArea = 80, Price = 300 };
            shop.CustomerData.Customer = "张先生";
            shop.CustomerData.CustomerTel = telephone;
            using (HouseEdit form = Open(shop))
            {
                Reach.Get<TabControl>(form, "tabControl1").SelectedTab = Reach.Get<TabPage>(form, "tabPage1");
                Button add = Reach.Get<Button>(form, "btnAddHouseDb");
                add.PerformClick();
                // Waits up to ten seconds for the button text to leave 添加到客户库, then expects 添加成功
                // and a disabled button.
                Reach.Pump(() => add.Text != "添加到客户库");
                Assert.Equal("添加成功", add.Text);
                Assert.False(add.Enabled);
            }
            string record = File.ReadAllLines(Path.Combine(Path.GetTempPath(), "customers.txt")).Last(line => line.Contains(telephone));
            // The last record with this telephone must carry BuildType 3 for a shop.
            Assert.Contains("\"BuildType\": \"3\"", record);
        }

        [Fact]
        public void AddCustomerRefusesAOneCharacterName()
        {
            HouseData house = new HouseData { CommName = "万科城", BuildArea = 80, Price = 300 };
            house.CustomerData.Customer = "张";
            house.CustomerData.CustomerTel = "13900000000";
            using (HouseEdit form = Open(house))
            {
                Reach.Get<TabControl>(form, "tabControl1").SelectedTab = Reach.Get<TabPage>(form, "tabPage1");
                Button add = Reach.Get<Button>(form, "btnAddHouseDb");
                // A one-character customer name is refused, so the button stays enabled with its
                // original text.
                add.PerformClick();
                Assert.True(add.Enabled);
                Assert.Equal("添加到客户库", add.Text);
            }
        }

        [Fact]
        public void EstateListsItsCommunitiesAndLoadingKeepsTheName()
        {
            using (HouseEdit form = Open(new HouseData { Wymc = "万科城", CommName = "自定义小区" }))
            {
                ComboBox community = Reach.Get<ComboBox>(form, "txtCommonName");
                // A community name that is not in the list survives loading, while the list still
                // holds the estate's communities.
                Assert.Equal("自定义小区", community.Text);
                Assert.Contains("万科城二期", community.Items.Cast<string>());

                ComboBox estate = Reach.Get<ComboBox>(form, "txtWymc");
                estate.SelectedIndex = estate.FindStringExact("中远两湾城");
                // Picking another estate must clear the community text and refill the items from
                // CityManager for that estate.
                Assert.Equal(string.Empty, community.Text);
                Assert.Equal(CityManager.Instance.GetCommonList("中远两湾城"), community.Items.Cast<string>());
            }
        }

        [Fact]
        public void SetHousePictureLinkPostsThePasswordOutsideTheAddress()
        {
            ZalvavanHost.Init();
            HouseGlobal.CurrentUser.UserName = "agent";
            HouseGlobal.CurrentUser.Password = "pw123456";
            string bin = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string opened = Path.Combine(bin, "opened.txt");
            // A fake xdg-open placed first on PATH writes the address it is given into opened.txt,
            // so the link is captured instead of opened; the old PATH is restored in finally.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                using (HouseEdit form = Open(new HouseData()))
                {
                    Reach.Call(form, "lbSetHousePic_LinkClicked", null, null);
                }
                // Waits up to ten seconds for the fake opener to write a non-empty address.
                Reach.Pump(() => File.Exists(opened) && new FileInfo(opened).Length > 0);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
            string url = File.ReadAllText(opened).Trim();
            // The address must not contain the password; it must be a local page holding a post
            // form to user/sethousepic.aspx with the password as a field.
            Assert.DoesNotContain("pw123456", url);
            string page = File.ReadAllText(url);
            Assert.Contains("method=\"post\" action=\"" + StringResource.ServerHost + "user/sethousepic.aspx\"", page);
            Assert.Contains("name=\"password\" value=\"pw123456\"", page);
        }

        [Fact]
        public void MapTabWritesTheFilledPage()
        {
            ZalvavanHost.Init();
            HouseGlobal.CurrentUser.City = "上海";
            string page = Path.Combine(CityManager.UserPath, "MapInfo.html");
            // A pair gives longitude and latitude, while a value with no comma must leave both
            // spans empty.
            foreach (string mapInfo in new[] { "121.47,31.23", "121.47" })
            {
                using (HouseEdit form = Open(new HouseData { MapInfo = mapInfo }))
                {
                    // Selecting tabPage8 must leave MapInfo.html under the user folder, which is
                    // read back after the form is disposed.
                    Reach.Get<TabControl>(form, "tabControl1").SelectedTab = Reach.Get<TabPage>(form, "tabPage8");
                }
                string html = File.ReadAllText(page);
                Assert.Contains("上海", html);
                if (mapInfo.Contains(","))
                {
                    Assert.Contains("<span id=\"jd\">121.47</span>", html);
                    Assert.Contains("<span id=\"wd\">31.23</span>", html);
                }
                else
                {
                    Assert.Contains("<span id=\"jd\"></span>", html);
                    Assert.Contains("<span id=\"wd\"></span>", html);
                }
            }
        }
    }
}
