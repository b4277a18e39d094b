/*
 * Sends the text box contents to the printer through the parent form. With ASCII checked, the
 * string goes to Transmit as is. With UNICODE checked, it is encoded as UTF-16 little-endian bytes
 * and sent with Transmitb. Disposing the form clears the parent's ft reference.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace customer_interfaces
{
    public partial class FrmText : Form
    {
         public static FrmText staticVar;
        
        private FrmQuavelor m_parent;

        public FrmText(FrmQuavelor frm1)
        {
            InitializeComponent();
            m_parent = frm1;
        }

        private void CmdOk_Click(object sender, EventArgs e)
        {
           
          if (OptAscii.Checked == true)
          {
              //** Send new command to device.
              m_parent.Transmit(TxtCmd.Text);
      
           }
          else {
              // Each char becomes two bytes, low byte first. For example, "AB" becomes 41 00 42
              // 00.
              byte[] buffer = System.Text.Encoding.Unicode.GetBytes(TxtCmd.Text);

              m_parent.Transmitb(buffer);
             
           }

        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
           
            Close();
        }

        private void FrmText_Load(object sender, EventArgs e)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // This runs after base.Dispose for both disposing values, so the parent's ft is
            // cleared whenever this form is disposed or finalized.
            m_parent.ft = null;
        }

    }
}
