/*
 * Drives frmDetailSetting as a user would, through Session's helpers. These send clicks, keys and
 * wheel turns as window messages, press toolbar buttons by caption and record the text of each
 * message box, answering OK boxes with OK and the rest with Session.Answer, Yes unless a test
 * changes it. Each test works on its own copy of the data file, so results are read back from the
 * store after a save. The tests cover saving new and opened records, how the platform sets the
 * other fields, the order of the save checks, custom option rows, grid editing and scrolling,
 * repeated keys, value normalisation, the sound folder, and the revert and close buttons.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Xunit;
using static ThirdPlatformManagementSetting.Tests.Session;

namespace ThirdPlatformManagementSetting.Tests
{
    public class DetailSettingTests
    {
        [Fact]
        public void NewRecordIsSavedWithItsOptionsAndCustomOptions()
        {
            using (var session = new Session())
            {
                var form = session.Open();
                Fill(form, "shopify", "Shop A", "key1", "secret1", "sess1", "shop1");
                // Unchecking an option here is saved below as "0"; options left alone are saved
                // with the values the form loaded.
                Option(form, "Third_PushSalesOrders")["Data"] = false;
                // A row begun and left with Escape stays blank until the save drops it.
                var grid = Grid(form, "dgCustomisationOptions");
                // Clicking the Name cell of the blank new row gives its editor the focus, so the
                // typed x and the Escape go there.
                ClickCell(grid, "Name", grid.NewRowIndex);
                Type(form, "x");
                Press(form, Keys.Escape);
                // The spaces around the name show that it is trimmed before it is stored.
                TypeCustom(form, null, " Color ", "red");
                TypeCustom(form, null, "Size", "L");
                Click(form, "保存");

                // The save gives the new record its AutoID and puts the saved row into
                // _drRowSelected, which is how the test finds it in the store.
                var autoId = (string)form._drRowSelected["AutoID"];
                var store = session.Store();
                var record = session.Record(autoId);
                // Skip(1) leaves out the first column; the rest are the values filled in, the type
                // 1 that shopify gives, and tester, the UserID that Session set.
                Assert.Equal(new object[] { "shopify", "Shop A", 1, "key1", "secret1", "sess1", "shop1", "tester" }, record.ItemArray.Skip(1).ToArray());
                // Option values are stored as text: checkboxes as "1" or "0", the combo item as
                // its leading number, and an empty sound as an empty string.
                var values = store.Tables["ThirdPlatformOptionValues"].AsEnumerable().Where(r => (string)r["ThirdPlatformManagementAutoID"] == autoId).ToDictionary(r => (string)r["Name"], r => r["Data"] as string);
                Assert.Equal("1", values["PriorityDockingOnlineData"]);
                Assert.Equal("0", values["Third_PushSalesOrders"]);
                Assert.Equal("0", values["Third_VipGradeSubject"]);
                Assert.Equal("", values["Third_NoticeSound"]);
                var saved = store.Tables["ThirdPlatformCustomisationOptions"].AsEnumerable().Select(r => new[] { r["AutoID"], r["Name"], r["Data"], r["DisplayIndex"] });
                // Only the two named rows are stored, in grid order, with DisplayIndex counting
                // from 1; Color is trimmed, and the row left after Escape is gone.
                Assert.Equal(new[] { new object[] { autoId, "Color", "red", 1 }, new object[] { autoId, "Size", "L", 2 } }, saved);
                Assert.Equal("保存成功", session.Messages.Last());
            }
        }

        [Fact]
        public void SavedRecordOpensWithItsValuesAndIsUpdatedInPlace()
        {
            using (var session = new Session())
            {
                // SaveNew stores a shopify record with desc, key and secret. Opening the form with
                // that row puts it in edit mode, with the caption 修改.
                var autoId = session.SaveNew("shopify", "sess1", "shop1");
                var form = session.Open(session.Record(autoId));
                Assert.Equal("修改", form.Text);
                Assert.Equal("shopify", Get<LookUpEdit>(form, "luePlatform").EditValue);
                Assert.Equal("key", Get<TextEdit>(form, "txtAppKey").Text);
                // The stored "0" comes back as the full combo item, and the checkbox value comes
                // back as a bool.
                Assert.Equal("0 - 线下会员等级", Option(form, "Third_VipGradeSubject")["Data"]);
                Assert.Equal(true, Option(form, "Third_PushSalesOrders")["Data"]);

                Get<TextEdit>(form, "txtPlatformDesc").Text = "renamed";
                Click(form, "保存");
                Assert.Equal("renamed", session.Record(autoId)["PlatformDesc"]);
                // Saving an opened record replaces its row under the same AutoID, so the table
                // still holds one record.
                Assert.Single(session.Store().Tables["ThirdPlatformManagement"].Rows);
            }
        }

        [Fact]
        public void PlatformDecidesTheTypeAndWhichKeysAreEntered()
        {
            using (var session = new Session())
            {
                var form = session.Open();
                var platform = Get<LookUpEdit>(form, "luePlatform");
                var type = Get<LookUpEdit>(form, "luePlatformType");
                // The type lookup stays disabled until a platform is chosen.
                Assert.False(type.Enabled);

                platform.EditValue = "TmallGlobal";
                // TmallGlobal fixes the type to 0, masks the app key and disables both app fields,
                // leaving only the session key to enter.
                Assert.Equal(new object[] { "0", true, "********", false, false, true }, new object[] { type.EditValue, type.ReadOnly, Get<TextEdit>(form, "txtAppKey").Text, Get<TextEdit>(form, "txtAppKey").Enabled, Get<TextEdit>(form, "txtAppSecret").Enabled, Get<TextEdit>(form, "txtSessionKey").Enabled });

                platform.EditValue = "shopify";
                // shopify fixes the type to 1 and clears the mask, so both the app key and the
                // session key are entered.
                Assert.Equal(new object[] { "1", true, "", true, true }, new object[] { type.EditValue, type.ReadOnly, Get<TextEdit>(form, "txtAppKey").Text, Get<TextEdit>(form, "txtAppKey").Enabled, Get<TextEdit>(form, "txtSessionKey").Enabled });

                platform.EditValue = "youzan";
                // youzan sets type 0 but leaves it editable, and masks the session key instead.
                Assert.Equal("0", type.EditValue);
                Assert.False(type.ReadOnly);
                Assert.Equal("********", Get<TextEdit>(form, "txtSessionKey").Text);

                // Clearing the platform disables and empties the type again.
                platform.EditValue = "";
                Assert.False(type.Enabled);
                Assert.Equal("", type.EditValue);
                form.Close();
            }
        }

        [Fact]
        public void FieldAndOptionChecksRefuseTheSave()
        {
            using (var session = new Session())
            {
                var form = session.Open();
                // The checks run in a fixed order and each refusal shows one message; with nothing
                // filled in, the platform check comes first.
                Click(form, "保存");
                Assert.Equal("平台不能为空", session.Messages.Last());

                // An empty app key is refused for shopify, whose key is entered rather than
                // masked.
                Fill(form, "shopify", "desc", "", "secret", "sess", "shop");
                Click(form, "保存");
                Assert.Equal("AppKey不能为空", session.Messages.Last());

                Get<TextEdit>(form, "txtAppKey").Text = "key";
                // Turning this option off while VipGradeSubject keeps its loaded 0 item is a
                // combination the save refuses; switching that subject to its 1 item below clears
                // it, so the next check is reached.
                Option(form, "Third_PushHistoricalSalesOrders")["Data"] = false;
                Click(form, "保存");
                Assert.Equal("【会员等级主体方】与【线上不计算积分】设置异常，请检查！", session.Messages.Last());

                Option(form, "Third_VipGradeSubject")["Data"] = "1 - 线上会员等级";
                // A custom row that has a value but no name is refused.
                TypeCustom(form, null, null, "red");
                Click(form, "保存");
                Assert.Equal("自定义选项不能为空，请检查！", session.Messages.Last());

                // Naming row 0 Color and adding " color " shows that the repeat check ignores case
                // and surrounding spaces.
                TypeCustom(form, 0, "Color");
                TypeCustom(form, null, " color ", "blue");
                Click(form, "保存");
                Assert.Equal("自定义选项重复，请检查！", session.Messages.Last());
                // None of the refused saves wrote a record.
                Assert.Empty(session.Store().Tables["ThirdPlatformManagement"].Rows);
                form.Close();
            }
        }

        [Fact]
        public void CustomRowIsDeletedWithTheDeleteKeyAfterRevert()
        {
            using (var session = new Session())
            {
                var form = session.Open();
                Fill(form, "shopify", "desc", "key", "secret", "sess1", "shop1");
                // Two custom rows are saved, so the reopened form loads them with DisplayIndex 1
                // and 2.
                TypeCustom(form, null, "aa", "1");
                TypeCustom(form, null, "bb", "2");
                Click(form, "保存");

                form = session.Open(session.Record((string)form._drRowSelected["AutoID"]));
                // Here the revert's confirmation is shown as a real modal window that the timer
                // answers Yes, rather than through the recorded answer; afterwards the Delete key
                // must still reach the grid.
                AnswerInWindow(() => Click(form, "撤销"));
                ClickCell(Grid(form, "dgCustomisationOptions"), "Name", 0);
                // Delete removes the focused row after the 确认删除 confirmation, which the session
                // answers Yes.
                Press(form, Keys.Delete);
                Click(form, "保存");
                var saved = session.Store().Tables["ThirdPlatformCustomisationOptions"].AsEnumerable().Single();
                // The remaining row is renumbered, so bb is stored with DisplayIndex 1.
                Assert.Equal(new object[] { "bb", "2", 1 }, new[] { saved["Name"], saved["Data"], saved["DisplayIndex"] });
                Assert.Contains("确认删除？", session.Messages);
            }
        }

        [Fact]
        public void OpenCellEditorIsClosedWithItsValueWhenTheGridScrolls()
        {
            using (var session = new Session())
            {
                var form = session.Open();
                var grid = Grid(form, "dgOptions");
                // Clicking the Data cell of this checkbox option opens a CheckBox editor inside
                // the grid.
                ClickCell(grid, "Data", form._DsMain.Tables["ThirdPlatformOptions"].Rows.IndexOf(Option(form, "Third_PushHistoricalSalesOrders")));
                var box = grid.Controls.OfType<CheckBox>().Single();
                // Clicking the editor unchecks the option, which was loaded as true.
                Click(box, box.ClientRectangle);
                // A downward wheel turn, sent while the editor has the focus, closes the editor,
                // and its unchecked value reaches the row.
                Wheel(form, -120);
                Assert.Empty(grid.Controls.OfType<CheckBox>());
                Assert.Equal(false, Option(form, "Third_PushHistoricalSalesOrders")["Data"]);
                var offset = grid.VerticalScrollingOffset;
                // Turning back up lowers the scroll offset, which shows that the wheel scrolls the
                // grid itself as well.
                Wheel(form, 120);
                Assert.True(grid.VerticalScrollingOffset < offset);
                form.Close();
            }
        }

        [Fact]
        public void DuplicateSessionKeyOrShopIdOfAnotherRecordIsRefused()
        {
            using (var session = new Session())
            {
                // The stored shopify record holds session key sess1 and shop id shop1; each case
                // below repeats one of them.
                session.SaveNew("shopify", "sess1", "shop1");
                // For shopify, either a repeated session key or a repeated shop id is refused as a
                // repeated authorisation; for TmallGlobal, a repeated shop id gets its own
                // message.
                var cases = new[]
                {
                    new[] { "shopify", "sess1", "other", "授权重复，请检查！" },
                    new[] { "shopify", "other", "shop1", "授权重复，请检查！" },
                    new[] { "TmallGlobal", null, "shop1", "店铺id重复，请检查！" },
                };
                foreach (var c in cases)
                {
                    var form = session.Open();
                    // Only shopify is given app keys, since TmallGlobal disables them; a null
                    // leaves a field as it is.
                    var keys = c[0] == "shopify" ? "key" : null;
                    Fill(form, c[0], "desc", keys, keys, c[1], c[2]);
                    Click(form, "保存");
                    Assert.Equal(c[3], session.Messages.Last());
                    form.Close();
                }
                // Only the first record is stored.
                Assert.Single(session.Store().Tables["ThirdPlatformManagement"].Rows);
            }
        }

        [Fact]
        public void OptionValuesAreNormalisedOnSave()
        {
            using (var session = new Session())
            {
                var form = session.Open();
                // TmallGlobal needs no app keys, and its shop id is left empty here.
                Fill(form, "TmallGlobal", "desc", null, null, "sess", "");
                Option(form, "Third_NoticeSound")["Data"] = "ding.wav";
                Option(form, "Third_CertificateFile")["Data"] = "C:\\App\\Sound\\cert.wav";
                Option(form, "Third_SyncTime")["Data"] = "2000-01-01 08:30:00";
                Click(form, "保存");

                var values = session.Store().Tables["ThirdPlatformOptionValues"].AsEnumerable().ToDictionary(r => (string)r["Name"], r => r["Data"] as string);
                // A sound file name is stored under \Sound\. A full path keeps only its file name,
                // also under \Sound\. A date-time keeps only its hours and minutes, as in 08:30.
                Assert.Equal("\\Sound\\ding.wav", values["Third_NoticeSound"]);
                Assert.Equal("\\Sound\\cert.wav", values["Third_CertificateFile"]);
                Assert.Equal("08:30", values["Third_SyncTime"]);
            }
        }

        [Fact]
        public void SoundOptionListsTheWavFilesOfTheSoundFolder()
        {
            using (var session = new Session())
            {
                var previous = Directory.GetCurrentDirectory();
                try
                {
                    // The Sound folder is looked for in the current directory, which the whole
                    // process shares; it is pointed at the session's folder and restored in
                    // finally.
                    Directory.SetCurrentDirectory(session.Folder);
                    var form = session.Open();
                    var grid = Get<Control>(form, "dgOptions").Controls.OfType<DataGridView>().Single();
                    var row = form._DsMain.Tables["ThirdPlatformOptions"].Rows.IndexOf(Option(form, "Third_NoticeSound"));
                    // Making a cell of the sound option's row current triggers the folder check,
                    // which reports the missing folder.
                    grid.CurrentCell = grid.Rows[row].Cells["Caption"];
                    Assert.Equal("不存在声音文件夹（Sound）,请进行创建！", session.Messages.Last());

                    Directory.CreateDirectory("Sound");
                    File.WriteAllText(Path.Combine("Sound", "ding.wav"), "");
                    File.WriteAllText(Path.Combine("Sound", "notes.txt"), "");
                    // Moving to row 0 and back makes the sound row current again, so the folder is
                    // read anew; setting the same cell a second time would change nothing.
                    grid.CurrentCell = grid.Rows[0].Cells["Caption"];
                    grid.CurrentCell = grid.Rows[row].Cells["Caption"];
                    // Only the .wav file is listed, by its file name.
                    Assert.Equal(new object[] { "ding.wav" }, Get<RepositoryItemComboBox>(form, "repositoryItemComboBox1").Items);
                    form.Close();
                }
                finally
                {
                    Directory.SetCurrentDirectory(previous);
                }
            }
        }

        [Fact]
        public void ToolbarRevertsAndClosesWhenConfirmed()
        {
            using (var session = new Session())
            {
                // Session.Answer starts as Yes, so the revert below is confirmed without a window.
                var autoId = session.SaveNew("shopify", "sess1", "shop1");
                var form = session.Open(session.Record(autoId));
                Get<TextEdit>(form, "txtPlatformDesc").Text = "edited";
                Option(form, "Third_PushSalesOrders")["Data"] = false;
                Click(form, "撤销");
                // Revert restores the description and option value that the record was opened
                // with, undoing both edits.
                Assert.Equal("desc", Get<TextEdit>(form, "txtPlatformDesc").Text);
                Assert.Equal(true, Option(form, "Third_PushSalesOrders")["Data"]);

                session.Answer = DialogResult.No;
                Click(form, "关闭");
                // Answered No, the close is cancelled and the form stays.
                Assert.False(form.IsDisposed);
                session.Answer = DialogResult.Yes;
                Click(form, "关闭");
                Assert.True(form.IsDisposed);
                // Skip(1) passes over SaveNew's success message; the revert asks once, and each
                // close click asks once.
                Assert.Equal(new[] { "确认撤销？", "确认关闭？", "确认关闭？" }, session.Messages.Skip(1));
            }
        }
    }
}
