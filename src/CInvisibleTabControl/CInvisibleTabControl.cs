/*
 * Replaces a TabControl with a stack of panels that has no tab headers, so pages change only
 * through these methods. The constructor puts one outer panel where the TabControl was and moves
 * each TabPage's controls into a hidden panel docked to fill it. It then disposes the TabControl
 * and shows page 0. After that, SelectTab is the shared state: each selection method hides the
 * panel at SelectTab, moves the index and shows the new panel, so at most one panel is visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CInvisibleTabControl
{
    public class CInvisibleTabControl
    {
        private TabControl _tab = null;

        /// <summary>
        /// Copies the TabControl's location, size, anchor and parent, so the pages appear where the
        /// tabs were and resize the same way.
        /// </summary>
        private Panel _OuterPanel = new Panel();
        /// <summary>
        /// One panel per TabPage, in tab order; the list index is the original tab index and is
        /// what SelectTab points at.
        /// </summary>
        private List<Panel> _ParentPanel = new List<Panel>();

        private int SelectTab = 0;
        private int TabPageCount = 0;

        public CInvisibleTabControl(TabControl tabcontrol)
        {
            //元々のTabControl削除のため
            this._tab = tabcontrol;

            //親パネルの作成
            this._OuterPanel.Location = this._tab.Location;
            this._OuterPanel.Size = this._tab.Size;
            this._OuterPanel.Anchor = this._tab.Anchor;
            this._OuterPanel.Parent = this._tab.Parent;


            this._tab.Parent.Controls.Add(this._OuterPanel);



            //TabControlのPageの数だけ
            for (int i = 0; i < _tab.TabCount; i++)
            {
                //各パネルの生成
                Panel panel = new Panel()
                {
                    Name = this._tab.TabPages[i].Name,
                    Parent = this._OuterPanel,
                    Dock = DockStyle.Fill,
                    BackColor = this._tab.TabPages[i].BackColor,
                    Visible = false
                };

                this._ParentPanel.Add(panel);

                //TabPage内をそれぞれのパネルに移動(配置したUI要素のコピー)
                for (int j = this._tab.TabPages[i].Controls.Count, k = 0; k < j; k++)
                {
                    // Setting Parent removes the control from the TabPage, so index 0 always holds
                    // the next control left. j keeps the starting count, so the loop runs once per
                    // control while the collection shrinks. Controls are moved, not copied, and
                    // keep their collection order.
                    this._tab.TabPages[i].Controls[0].Parent = panel;
                }
            }


            // The count is read before Dispose. The controls had to be moved out first because
            // disposing a control also disposes the children still inside it.
            this.TabPageCount = this._tab.TabCount;
            //TabControlの解放
            this._tab.Dispose();

            //このタイミングで保持しているパネルの中からSelectTabに指定したパネルを表示
            this.PageSelect(SelectTab);
        }


        /// <summary>
        /// PageNumのパネルを表示、他は非表示
        /// </summary>
        /// <param name="PageNum">指定するパネルが格納されているListの数字</param>
        public bool PageSelect(int PageNum)
        {
            //PageNumが0以上、pan.Countより小さい数値指定
            if (0 <= PageNum && PageNum < this._ParentPanel.Count)
            {
                // Hiding before showing matters when PageNum equals SelectTab: the same panel is
                // hidden, then shown again, and stays visible. Out-of-range numbers return false
                // and change nothing.
                this._ParentPanel[this.SelectTab].Visible = false;
                this._ParentPanel[PageNum].Visible = true;

                //現在のタブ番号を保持
                this.SelectTab = PageNum;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Inputの名前のパネルを表示、他は非表示
        /// </summary>
        /// <param name="Input">指定するパネルの名前</param>
        public bool PageSelect(string Input)
        {
            //指定したページ番号の検索
            for (int i = 0; i < this._ParentPanel.Count; i++)
            {
                //ページ名が同じなら移動
                if (this._ParentPanel[i].Name.ToLower() == Input.ToLower())
                {
                    // Both names go through ToLower, so "Page2" selects a panel named "page2". If
                    // names repeat, the first in tab order wins. Input must not be null.
                    this._ParentPanel[this.SelectTab].Visible = false;

                    //現在のタブ番号を保持
                    this.SelectTab = i;

                    this._ParentPanel[this.SelectTab].Visible = true;
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// With three pages and SelectTab at 2, IsReturn true wraps to 0 and returns true; IsReturn
        /// false returns false and page 2 stays shown.
        /// </summary>
        public bool PageNext(bool IsReturn)
        {
            //現在のページが最終ページでないなら、次のページへ移動
            if (this.SelectTab < this._ParentPanel.Count - 1)
            {
                this._ParentPanel[this.SelectTab].Visible = false;
                this.SelectTab++;
                this._ParentPanel[this.SelectTab].Visible = true;
                return true;
            }
            if (IsReturn == true)
            {
                //最終ページなら最初のページに戻る
                this._ParentPanel[this.SelectTab].Visible = false;
                this.SelectTab = 0;
                this._ParentPanel[this.SelectTab].Visible = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirror of PageNext: from page 0 of three, IsReturn true wraps to index 2; otherwise it
        /// returns false and nothing changes.
        /// </summary>
        public bool PageBack(bool IsReturn)
        {
            //現在のページが先頭ページでないなら、前のページへ移動
            if (0 < this.SelectTab)
            {
                this._ParentPanel[this.SelectTab].Visible = false;
                this.SelectTab--;
                this._ParentPanel[this.SelectTab].Visible = true;
                return true;
            }
            if (IsReturn == true)
            {
                //それ以外なら最後のページに戻る
                this._ParentPanel[this.SelectTab].Visible = false;
                this.SelectTab = this._ParentPanel.Count - 1;
                this._ParentPanel[this.SelectTab].Visible = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 現在表示しているパネルの番号を返す
        /// </summary>
        public int Return_PageNum()
        {
            return this.SelectTab;
        }
        /// <summary>
        /// 現在表示しているパネルの名前を返す
        /// </summary>
        public string Return_PageName()
        {
            // This is the TabPage's Name copied in the constructor, not its header text.
            return this._ParentPanel[this.SelectTab].Name;
        }
        /// <summary>
        /// ページ数を返す
        /// </summary>
        public int Return_PageCount()
        {
            return this.TabPageCount;
        }

        /// <summary>
        /// ページ名を指定してページ番号を返す
        /// </summary>
        public int Return_PageNameToPageNum(string Input)
        {
            // Same case-insensitive, first-match search as PageSelect(string), but it only reports
            // the index; -1 means no match.
            for (int i = 0; i < this._ParentPanel.Count; i++)
            {
                if (this._ParentPanel[i].Name.ToLower() == Input.ToLower())
                {
                    return i;
                }
            }
            return (-1);
        }

        /// <summary>
        /// ページ番号を指定してページ名を返す
        /// </summary>
        public string Return_PageNumToPageName(int Input)
        {
            // An out-of-range index gives an empty string instead of throwing.
            if (0 <= Input && Input < this._ParentPanel.Count)
            {
                return this._ParentPanel[Input].Name;
            }
            else
            {
                return "";
            }
        }

    }
}
