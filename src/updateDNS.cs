/*
 * A BaseForm whose return button only closes it and sets no DialogResult.
 */
using System;

namespace Log
{
    /// <summary>
    /// DNS配置
    /// </summary>
    public partial class updateDNS : PosCommons.Moudule.BaseForm
    {
        public updateDNS()
        {
            InitializeComponent();
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
