using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace ALTENIX.BL
{
    /// <summary>
    /// Keeps SpecInstall.xml, a table of Boolean flags, and answers the module permission checks.
    /// </summary>
    class SpecInstall
    {
        private void InitalXML()
        {
            DataTable tb = new DataTable();
            //If the file does not exist
            if (!File.Exists(XMLName))
            {
                // File.Create returns an open stream. Disposing it releases the handle so WriteXml
                // below can open the same file.
                File.Create(XMLName).Dispose();
            }
            //Adding columns
            DataColumn BoolColumn = new DataColumn("BoolProperty", typeof(System.Boolean));
            // DefaultValue is set after this but before any rows exist, so each of the ChkCount
            // rows added below starts as true.
            tb.Columns.Add(BoolColumn);
            //Setting as default True
            BoolColumn.DefaultValue = true;

            //Creating target numbers of rows
            for (int i = 0; i < ChkCount; i++)
                tb.Rows.Add();

            //Giving a defualt name for the table
            DataTable p = tb;
            // The name must stay "Table1", because TestXML and readXML look the table up by this
            // name.
            p.TableName = "Table1";
            p.WriteXml(XMLName);
        }
        private void TestXML()
        {
            try
            {
                DataSet testXMLSet = new DataSet();
                // A zero-length file, such as one just made by File.Create, throws here and is
                // rewritten with defaults. A readable file without Table1 does not throw, and dt
                // becomes null.
                testXMLSet.ReadXml(XMLName);
                //Table 1 exist
                //assigning my table with Table1 XML data 
                dt = testXMLSet.Tables["Table1"];
            }
            catch
            {
                //Table 1 doesnt exist
                //Filling the table with defualt values and make it ready to write to XML
                InitalXML();
            }
        }
        private void readXML()
        {
            // This runs first so the file holds Table1 before the second read.
            TestXML();
            DataSet readXMLDataSet = new DataSet();
            readXMLDataSet.ReadXml(XMLName);
            dt = readXMLDataSet.Tables["Table1"];


            //rows start from 0 ( id0, id1 ,id2, ...) //this means that Count-1 (which is the last row) so <
            for (int i = dt.Rows.Count - 1; i < TargetCount; i++)
            {
                dt.Rows.Add();
                dt.Rows[i][0] = true;
            }
        }

        /// <summary>
        /// One instance is shared by every permission check below.
        /// </summary>
        DonglePermmision don = new DonglePermmision();

        /// <summary>
        /// This returns false only when both Don_active and ALTENIXVer return true. All ten permission
        /// methods use this same condition.
        /// </summary>
        public bool ChicPermission()
        {
            if (don.Don_active() && don.ALTENIXVer())
            {// مامن خرید دن  هستم و  مارکت است                
                return false;
            }
            else
            {
                return true;
            }
 
        }



        public bool CRNPermission()
        {
            if (don.Don_active() && don.ALTENIXVer())
            {// مامن خرید دن  هستم و  مارکت است                
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool ClimPermission()
        {
            if (don.Don_active() && don.ALTENIXVer())
            {// مامن خرید دن  هستم و  مارکت است                
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool RentPermission()
        {
            if (don.Don_active() && don.ALTENIXVer())
            {// مامن خرید دن  هستم و  مارکت است                
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool CastPointPermission()
        {
            if (don.Don_active() && don.ALTENIXVer())
            {// مامن خرید دن  هستم و  مارکت است                
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool CuupuntPermission()
        {
            if (don.Don_active() && don.ALTENIXVer())
            {// مامن خرید دن  هستم و  مارکت است                
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool SalaryPermission()
        {
            if (don.Don_active() && don.ALTENIXVer())
            {// مامن خرید دن  هستم و  مارکت است                
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool DocPermission()
        {
            if (don.Don_active() && don.ALTENIXVer())
            {// مامن خرید دن  هستم و  مارکت است                
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool ProdectionPermission()
        {
            if (don.Don_active() && don.ALTENIXVer())
            {// مامن خرید دن  هستم و  مارکت است                
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool ContractionPermission()
        {
            if (don.Don_active() && don.ALTENIXVer())
            {// مامن خرید دن  هستم و  مارکت است                
                return false;
            }
            else
            {
                return true;
            }
        }


        
        DataTable dt = new DataTable(); 
        /// <summary>
        /// ChkCount is the number of rows written when the file is first created. TargetCount is
        /// what readXML pads up to. The relative XMLName resolves against the current working
        /// directory.
        /// </summary>
        int ChkCount = 4;
        int TargetCount = 4;
        string XMLName = "SpecInstall.xml";
    }
}
