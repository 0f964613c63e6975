/*
 * Fills the stock record form's key-name and digit-count boxes from the first row of a table, then
 * builds zero-filled digit placeholders and closes the loading form. Columns 0–4 are names shown
 * in both text boxes and labels, 5–10 are six digit counts, and 11 is a character value.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public partial class frmStockRecord : Form
    {
        private void ShowKeyNames(DataTable key_nameDT)
        {
            try
            {
                // Only row 0 is read; an empty table throws here and the catch leaves every box
                // unfilled.
                txtKey1.Text = key_nameDT.Rows[0][0].ToString();
                txtKey2.Text = key_nameDT.Rows[0][1].ToString();
                txtKey3.Text = key_nameDT.Rows[0][2].ToString();
                txtKey4.Text = key_nameDT.Rows[0][3].ToString();
                txtKey5.Text = key_nameDT.Rows[0][4].ToString();

                lblKey1.Text = key_nameDT.Rows[0][0].ToString();
                lblKey2.Text = key_nameDT.Rows[0][1].ToString();
                lblKey3.Text = key_nameDT.Rows[0][2].ToString();
                lblKey4.Text = key_nameDT.Rows[0][3].ToString();
                lblKey5.Text = key_nameDT.Rows[0][4].ToString();

                txtDgt1.Text = key_nameDT.Rows[0][5].ToString();
                txtDgt2.Text = key_nameDT.Rows[0][6].ToString();
                txtDgt3.Text = key_nameDT.Rows[0][7].ToString();
                txtDgt4.Text = key_nameDT.Rows[0][8].ToString();
                txtDgt5.Text = key_nameDT.Rows[0][9].ToString();
                txtDgt6.Text = key_nameDT.Rows[0][10].ToString();
                txtChar.Text = key_nameDT.Rows[0][11].ToString();

                // Each value box gets as many zeros as its count, e.g. 3 gives "000", appended to
                // any existing text; a non-numeric count throws and skips the later loops.
                for (int i = 0; i < Convert.ToInt32(txtDgt1.Text); i++)
                    txtDgtValue1.Text += "0";
                for (int i = 0; i < Convert.ToInt32(txtDgt2.Text); i++)
                    txtDgtValue2.Text += "0";
                for (int i = 0; i < Convert.ToInt32(txtDgt3.Text); i++)
                    txtDgtValue3.Text += "0";
                for (int i = 0; i < Convert.ToInt32(txtDgt4.Text); i++)
                    txtDgtValue4.Text += "0";
                for (int i = 0; i < Convert.ToInt32(txtDgt5.Text); i++)
                    txtDgtValue5.Text += "0";
                for (int i = 0; i < Convert.ToInt32(txtDgt6.Text); i++)
                    txtDgtValue6.Text += "0";
            }
            catch
            {
            }
            // Sits outside the try, so the loading form closes even when filling fails.
            frmLoading.get_frmLoading.Close();
        }
    }
}
