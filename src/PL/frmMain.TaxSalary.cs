namespace ALTENIX.PL
{
    /// <summary>
    /// The tax and salary menus: the VAT return (through the tax slot, which the tax reminder also
    /// fills), the input / output / paid tax reports, the tax-number table, the tax periods and the
    /// reminder's settings; the employees table, the salary settings; the attendance cards
    /// (salaryEntrace slot), their browse options, the payroll entry, the salary payment table and
    /// its vouchers. The VAT return reminder shows at start when one is due.
    /// </summary>
    public partial class frmMain
    {
        public Salary.frmSalaryEntrace salaryEntrace;

        partial void TaxSalaryMenu();
        partial void TaxSalaryMenu()
        {
            الاقرارالضريبيToolStripMenuItem.Click += delegate
            {
                if (tax != null) tax.Close();
                Account.AccStatment.frmTaxList.frm = null;
                tax = new Account.AccStatment.frmTaxList();
                open(tax);
            };
            الضريبةعلىالمدخلاتToolStripMenuItem.Click += delegate { open(Account.AccStatment.frmTaxIn.get_Tax); };
            الضريبةعلىالمخرجاتToolStripMenuItem.Click += delegate { open(Account.AccStatment.frmTaxOutReport.get_Tax); };
            الضريبةالمدفوعةToolStripMenuItem.Click += delegate { open(Account.AccStatment.frmTaxInPaied.get_Tax); };
            جدولالأرقامالضريبيةToolStripMenuItem.Click += delegate { open(new frmTaxNoTable()); };
            اعدادالفتراتالضريبيةToolStripMenuItem.Click += delegate { open(new frmTaxPeriodSetup()); };
            جدولادخالالموطفينToolStripMenuItem.Click += delegate { open(new Salary.frmEmpTable()); };
            اعداداتمحاسبةالرواتبToolStripMenuItem.Click += delegate { open(new Salary.frmSalarySetting()); };
            بطاقاتالدوامToolStripMenuItem.Click += delegate
            {
                if (salaryEntrace == null || salaryEntrace.IsDisposed) salaryEntrace = new Salary.frmSalaryEntrace();
                open(salaryEntrace);
            };
            استعراضبطاقاتالدوامToolStripMenuItem.Click += delegate { open(Salary.frmGetAllAttendece.get_all_dely); };
            توليدقيدالرواتبToolStripMenuItem.Click += delegate { open(new Salary.frmInsertSalaryEntry()); };
            جدولصرفالرواتبToolStripMenuItem.Click += delegate { open(new Salary.frmSalarPaySetting()); };
            توليدسنداتالصرفToolStripMenuItem.Click += delegate { open(new Salary.frmExeSalary()); };
            Load += delegate { if (new BL.Tax().Tax_alarm().Rows.Count > 0) new frmTaxAlarm().Show(); };
        }
    }
}
