/*
 * Turns a list of menu records into borderless DevExpress buttons, one per record and in list
 * order; they have no click handlers or positions, so the caller must place and wire them.
 */
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using PosCommons.Model;

namespace log
{
    /// <summary>
    /// 菜单按钮配置
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// 按菜单数据生成按钮：Name 为菜单编码，Text 为菜单名称
        /// </summary>
        public List<SimpleButton> getBtn(List<MenuModel> menuList)
        {
            List<SimpleButton> btnList = new List<SimpleButton>();
            // A null list throws here; an empty list yields an empty button list.
            foreach (MenuModel menu in menuList)
            {
                SimpleButton btn = new SimpleButton();
                btn.Name = menu.MENU_ID;
                btn.Text = menu.MENU_NAME;
                // Both ends of the same blue gradient are set on every button, so all menu buttons
                // look alike.
                btn.Appearance.BackColor = Color.FromArgb(1, 123, 199);
                btn.Appearance.BackColor2 = Color.FromArgb(62, 153, 212);
                btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                btnList.Add(btn);
            }
            return btnList;
        }
    }
}
