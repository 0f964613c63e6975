/*
 * Recursively gathers every control nested at any depth under a given control whose runtime type
 * exactly matches a requested type.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using ALTENIX;
using ALTENIX.PL;
using ALTENIX.PL.Voucher;
using System.Data.SqlClient;
using FastReport;
using FastReport.Preview;
using System.Management;
using Greensoft;
using Greensoft.TlvLib;


namespace ALTENIX.PL.Voucher
{
    public partial class frmDebitNote : Form
    {
        private IEnumerable<Control> GetAll(Control control, Type type)
        {
            // Matches from deeper levels come before direct children, and the exact type
            // comparison leaves out subclasses. The query is lazy, so it walks the tree only when
            // enumerated.
            return control.Controls.Cast<Control>().SelectMany(ctrl => GetAll(ctrl, type)).
                    Concat(control.Controls.Cast<Control>()).Where(c => c.GetType() == type);
        }
    }
}
