/*
 * Double-click handlers flip the Checked state of permission entries in the menus of
 * frmMenuPermissions, and right-click MouseDown handlers close the matching drop-downs. Single
 * entries flip only themselves. Parent entries write their new state to themselves and then to
 * each direct drop-down item, so the children follow the parent. The section handlers
 * Stock_DoubleClick and cont_DoubleClick apply one value to many parents at once, take that value
 * from the form fields StochCheck and ContCheck, and swap the section image to match. Every close,
 * including the one that Escape starts through the KeyDown handler, passes through FormClosing,
 * which asks for confirmation in the shared btn dialog when edit equals 1.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ALTENIX.PL;
namespace ALTENIX.PL
{
    public partial class frmMenuPermissions : Form
    {
        /// <summary>
        /// Ticks or clears every permission in this section at once. The next state comes from
        /// StochCheck, not from the items, so after items were toggled one by one a double-click
        /// still sets them all to the opposite of the flag.
        /// </summary>
        private void Stock_DoubleClick(object sender, EventArgs e)
        {
            // True means the section is currently ticked. This branch clears it and shows the
            // Erase image.
            if (StochCheck == true)
            {
                // The flag is flipped before any item is written. If a cast in one of the loops
                // below throws, the next double-click still takes the other branch, even though
                // only some items were cleared.
                StochCheck = false;
                // The image is the only visible sign of the section state, so it must change
                // together with StochCheck.
                Stock.Image = Properties.Resources.Erase;

                        // Setting Checked on a ToolStripMenuItem does not cascade to its drop-down
                        // items in WinForms. That is why every parent here is followed by its own
                        // loop over DropDownItems.
                        البطاقاتToolStripMenuItem1.Checked = false;
                        // Only the direct drop-down items are visited; deeper levels keep their
                        // state. Every direct item must be a ToolStripMenuItem, because the
                        // foreach cast throws InvalidCastException on a separator or other
                        // ToolStripItem.
                        foreach (ToolStripMenuItem children in البطاقاتToolStripMenuItem1.DropDownItems)
                            children.Checked = false;

                        // A parent whose DropDownItems collection is empty runs its loop zero
                        // times, so only the parent's own Checked changes.
                        فواتيرالمبيعاتToolStripMenuItem.Checked = false;
                        foreach (ToolStripMenuItem children in فواتيرالمبيعاتToolStripMenuItem.DropDownItems)
                            children.Checked = false;





                        // No block reads the state of any other item, so each parent ends unticked
                        // whatever it or its children held before this double-click.
                        فواتيرالمشترياتToolStripMenuItem.Checked = false;
                        foreach (ToolStripMenuItem children in فواتيرالمشترياتToolStripMenuItem.DropDownItems)
                            children.Checked = false;


              
          
   

                        سندتسليمToolStripMenuItem.Checked = false;
                        foreach (ToolStripMenuItem children in سندتسليمToolStripMenuItem.DropDownItems)
                            children.Checked = false;

                       
 

                        // Writing false to an item that is already unticked leaves it unticked, so
                        // the result of this branch does not depend on which items were cleared
                        // earlier.
                        تقاريرالموادToolStripMenuItem.Checked = false;
                        foreach (ToolStripMenuItem children in تقاريرالموادToolStripMenuItem.DropDownItems)
                            children.Checked = false;


               

               

                        تقاريرالموادToolStripMenuItem.Checked = false;
                        foreach (ToolStripMenuItem children in تقاريرالموادToolStripMenuItem.DropDownItems)
                            children.Checked = false;



               

              


                        تقاريرالعملاءToolStripMenuItem.Checked = false;
                        foreach (ToolStripMenuItem children in تقاريرالعملاءToolStripMenuItem.DropDownItems)
                            children.Checked = false;


                 


                // Each parent is set together with its own direct children, so the order of these
                // blocks does not change the result.
                toolStripMenuItem26.Checked = false;
                foreach (ToolStripMenuItem children in toolStripMenuItem26.DropDownItems)
                    children.Checked = false;

             

   


                        // Blocks can be added or removed one at a time without touching their
                        // neighbours. Each block sets exactly one parent and that parent's direct
                        // items.
                        أوامرالخزونToolStripMenuItem.Checked = false;
                        foreach (ToolStripMenuItem children in أوامرالخزونToolStripMenuItem.DropDownItems)
                            children.Checked = false;



                        الانتاجالصناعيToolStripMenuItem.Checked = false;
                        foreach (ToolStripMenuItem children in الانتاجالصناعيToolStripMenuItem.DropDownItems)
                            children.Checked = false;





                          تقاريرالمستودعاتToolStripMenuItem.Checked = false;
                            foreach (ToolStripMenuItem children in تقاريرالمستودعاتToolStripMenuItem.DropDownItems)
                                children.Checked = false;
                        

                

 

                          // Example: if this parent is ticked and its drop-down holds three items,
                          // two ticked and one not, then after this block the parent and all three
                          // items are unticked.
                          تقاريرالمبيعاتToolStripMenuItem.Checked = false;

                            foreach (ToolStripMenuItem children in تقاريرالمبيعاتToolStripMenuItem.DropDownItems)
                                children.Checked = false;

                
               

          

                            عروضالأسعارToolStripMenuItem.Checked = false;

                            foreach (ToolStripMenuItem children in عروضالأسعارToolStripMenuItem.DropDownItems)
                                children.Checked = false;

                       
                 

                        طلبياتالمبيعToolStripMenuItem.Checked = false;
                        foreach (ToolStripMenuItem children in طلبياتالمبيعToolStripMenuItem.DropDownItems)
                            children.Checked = false;



                        طلبياتالمبيعToolStripMenuItem.Checked = false;
                        foreach (ToolStripMenuItem children in طلبياتالمبيعToolStripMenuItem.DropDownItems)
                            children.Checked = false;


                        تقاريرالأرباحToolStripMenuItem.Checked = false;
                            foreach (ToolStripMenuItem children in تقاريرالأرباحToolStripMenuItem.DropDownItems)
                                children.Checked = false;

                      

                            // A parent's Checked and its children's Checked are separate values. A
                            // later single-item double-click on any of these children changes only
                            // that child and leaves StochCheck as it is.
                            قسمالاستعارةToolStripMenuItem.Checked = false;
                                foreach (ToolStripMenuItem children in قسمالاستعارةToolStripMenuItem.DropDownItems)
                                    children.Checked = false;

                
               


                           تقاريرالمشترياتToolStripMenuItem.Checked = false;

                               foreach (ToolStripMenuItem children in تقاريرالمشترياتToolStripMenuItem.DropDownItems)
                                   children.Checked = false;

                       
   

                            // These blocks follow the same parent-then-children pattern as the
                            // Arabic-named parents above, so their direct items are cleared along
                            // with them.
                            toolStripMenuItem106.Checked = false;
                            foreach (ToolStripMenuItem children in toolStripMenuItem106.DropDownItems)
                                children.Checked = false;


                            toolStripMenuItem17.Checked = false;
                            foreach (ToolStripMenuItem children in toolStripMenuItem17.DropDownItems)
                                children.Checked = false;

                          

                       
                         نظامنقاطالعملاءToolStripMenuItem.Checked = false;
                        foreach (ToolStripMenuItem children in نظامنقاطالعملاءToolStripMenuItem.DropDownItems)
                            children.Checked = false;


                        // CoponMain is cleared like the other parents, and its direct items must
                        // also all be ToolStripMenuItem for the loop cast to succeed.
                        CoponMain.Checked = false;
                        foreach (ToolStripMenuItem children in CoponMain.DropDownItems)
                            children.Checked = false;

               


            }
            else
            {
                // This branch ticks the section and must mirror the clearing branch item for item.
                // An item left out here stays unticked after a "tick all".
                StochCheck = true;
                Stock.Image = Properties.Resources.check_box;

                        // Example: after a clear-all, StochCheck is false. The next double-click
                        // lands here and sets every listed parent and its direct items to true,
                        // including items the user had already ticked one by one.
                        البطاقاتToolStripMenuItem1.Checked = true;
                        foreach (ToolStripMenuItem children in البطاقاتToolStripMenuItem1.DropDownItems)
                            children.Checked = true;

                        // True is written unconditionally. An item that is already ticked stays
                        // ticked, and no item's earlier state changes which way this branch goes.
                        فواتيرالمبيعاتToolStripMenuItem.Checked = true;
                        foreach (ToolStripMenuItem children in فواتيرالمبيعاتToolStripMenuItem.DropDownItems)
                            children.Checked = true;





                        فواتيرالمشترياتToolStripMenuItem.Checked = true;
                        foreach (ToolStripMenuItem children in فواتيرالمشترياتToolStripMenuItem.DropDownItems)
                            children.Checked = true;


                    

         

                        سندتسليمToolStripMenuItem.Checked = true;
                        foreach (ToolStripMenuItem children in سندتسليمToolStripMenuItem.DropDownItems)
                            children.Checked = true;


                    

                    


                        تقاريرالموادToolStripMenuItem.Checked = true;
                        foreach (ToolStripMenuItem children in تقاريرالموادToolStripMenuItem.DropDownItems)
                            children.Checked = true;

 

               
                        تقاريرالموادToolStripMenuItem.Checked = true;
                        foreach (ToolStripMenuItem children in تقاريرالموادToolStripMenuItem.DropDownItems)
                            children.Checked = true;



              

                    


                        تقاريرالعملاءToolStripMenuItem.Checked = true;
                        foreach (ToolStripMenuItem children in تقاريرالعملاءToolStripMenuItem.DropDownItems)
                            children.Checked = true;


                  


                // The parent is set before its loop here as well. Because neither step reads the
                // other, swapping them would give the same final state.
                toolStripMenuItem26.Checked = true;
                foreach (ToolStripMenuItem children in toolStripMenuItem26.DropDownItems)
                    children.Checked = true;

               

         


                        أوامرالخزونToolStripMenuItem.Checked = true;
                        foreach (ToolStripMenuItem children in أوامرالخزونToolStripMenuItem.DropDownItems)
                            children.Checked = true;


                    
                        // Deeper drop-downs under these children are not visited, so a tick-all
                        // leaves grandchildren as they were, matching the clearing branch.
                        الانتاجالصناعيToolStripMenuItem.Checked = true;
                        foreach (ToolStripMenuItem children in الانتاجالصناعيToolStripMenuItem.DropDownItems)
                            children.Checked = true;


                    
                          تقاريرالمستودعاتToolStripMenuItem.Checked = true;
                            foreach (ToolStripMenuItem children in تقاريرالمستودعاتToolStripMenuItem.DropDownItems)
                                children.Checked = true;

                

   


                      تقاريرالمبيعاتToolStripMenuItem.Checked = true;

                            foreach (ToolStripMenuItem children in تقاريرالمبيعاتToolStripMenuItem.DropDownItems)
                                children.Checked = true;

                  

   


                            عروضالأسعارToolStripMenuItem.Checked = true;

                            foreach (ToolStripMenuItem children in عروضالأسعارToolStripMenuItem.DropDownItems)
                                children.Checked = true;

                      

                         


                        // Every loop in this branch uses the same foreach cast as the clearing
                        // branch. A separator added to any of these drop-downs would throw here as
                        // well, after StochCheck and the image have already changed.
                        طلبياتالمبيعToolStripMenuItem.Checked = true;
                        foreach (ToolStripMenuItem children in طلبياتالمبيعToolStripMenuItem.DropDownItems)
                            children.Checked = true;



                        طلبياتالمبيعToolStripMenuItem.Checked = true;
                        foreach (ToolStripMenuItem children in طلبياتالمبيعToolStripMenuItem.DropDownItems)
                            children.Checked = true;

                     

                    
               

                        تقاريرالأرباحToolStripMenuItem.Checked = true;
                        foreach (ToolStripMenuItem children in تقاريرالأرباحToolStripMenuItem.DropDownItems)
                            children.Checked = true;




                        قسمالاستعارةToolStripMenuItem.Checked = true;
                        foreach (ToolStripMenuItem children in قسمالاستعارةToolStripMenuItem.DropDownItems)
                            children.Checked = true;

                       

          


                     تقاريرالمشترياتToolStripMenuItem.Checked = true;

                               foreach (ToolStripMenuItem children in تقاريرالمشترياتToolStripMenuItem.DropDownItems)
                                   children.Checked = true;
               

            

                        // The numbered parents are ticked together with their direct items, just
                        // as they are cleared in the other branch.
                        toolStripMenuItem106.Checked = true;
                        foreach (ToolStripMenuItem children in toolStripMenuItem106.DropDownItems)
                            children.Checked = true;


                        toolStripMenuItem17.Checked = true;
                        foreach (ToolStripMenuItem children in toolStripMenuItem17.DropDownItems)
                            children.Checked = true;

                    

               
                      
                         // After this branch runs, StochCheck is true and the image shows
                         // check_box. The next double-click on Stock therefore takes the clearing
                         // branch.
                         نظامنقاطالعملاءToolStripMenuItem.Checked = true;
                        foreach (ToolStripMenuItem children in نظامنقاطالعملاءToolStripMenuItem.DropDownItems)
                            children.Checked = true;

                

                        CoponMain.Checked = true;
                        foreach (ToolStripMenuItem children in CoponMain.DropDownItems)
                            children.Checked = true;


                   


            }
        }

















        /// <summary>
        /// This handler acts on المشاريعToolStripMenuItem, not on toolStripMenuItem1. The parent's
        /// new state is pushed to all direct children, so mixed child states become uniform.
        /// </summary>
        private void toolStripMenuItem1_DoubleClick(object sender, EventArgs e)
        {
            // Example: the parent is unticked and its children are [true, false]. This branch
            // makes the parent true and the children [true, true], and a second double-click then
            // clears all three.
            if (المشاريعToolStripMenuItem.Checked == false)
            {
                المشاريعToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem children in المشاريعToolStripMenuItem.DropDownItems)
                    children.Checked = true;

            }
            else
            {
                المشاريعToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem children in المشاريعToolStripMenuItem.DropDownItems)
                    children.Checked = false;

            }
        }

        /// <summary>
        /// A right click closes the drop-down of المشاريعToolStripMenuItem rather than leaving it
        /// open. Other buttons keep the default behaviour.
        /// </summary>
        private void toolStripMenuItem1_MouseDown(object sender, MouseEventArgs e)
        {
            // e.Button is compared for equality with MouseButtons.Right. A left or middle press
            // does nothing here, and the drop-down opens or stays open as usual.
            if (e.Button == MouseButtons.Right)
                المشاريعToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// The parent and its direct children toggle together. The new state is read from the
        /// parent's own Checked value, so there is no separate flag to keep in step.
        /// </summary>
        private void toolStripMenuItem7_DoubleClick(object sender, EventArgs e)
        {
            // The branch is chosen from the parent's own Checked value. Both branches write one
            // value to the parent and all its direct items, so a child's earlier state never
            // affects the result.
            if (مركزالكلفةToolStripMenuItem.Checked == false)
            {
                مركزالكلفةToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem children in مركزالكلفةToolStripMenuItem.DropDownItems)
                    children.Checked = true;

            }
            else
            {
                مركزالكلفةToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem children in مركزالكلفةToolStripMenuItem.DropDownItems)
                    children.Checked = false;

            }
        }

        /// <summary>
        /// This handler and toolStripMenuItem7_DoubleClick both act on مركزالكلفةToolStripMenuItem,
        /// not on toolStripMenuItem7. A right press closes that item's drop-down.
        /// </summary>
        private void toolStripMenuItem7_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                مركزالكلفةToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// This single entry has no children to sync; its Checked value is the permission itself.
        /// </summary>
        private void toolStripMenuItem3_DoubleClick(object sender, EventArgs e)
        {
            if (بطاقاتالمشاريعToolStripMenuItem.Checked == false)
                بطاقاتالمشاريعToolStripMenuItem.Checked = true;
            else
            {
                بطاقاتالمشاريعToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Same single-item toggle: an unticked item becomes ticked and a ticked item becomes
        /// unticked, and no parent or section flag is updated.
        /// </summary>
        private void toolStripMenuItem4_DoubleClick(object sender, EventArgs e)
        {
            if (بطاقةمشروعToolStripMenuItem.Checked == false)
                بطاقةمشروعToolStripMenuItem.Checked = true;
            else
            {
                بطاقةمشروعToolStripMenuItem.Checked = false;
            }
        }

        private void toolStripMenuItem5_DoubleClick(object sender, EventArgs e)
        {
            // A ticked parent with this item unticked is left as it is. Single toggles never write
            // back to the parent that holds them.
            if (استاذالمشاريعالتحليليToolStripMenuItem1.Checked == false)
                استاذالمشاريعالتحليليToolStripMenuItem1.Checked = true;
            else
            {
                استاذالمشاريعالتحليليToolStripMenuItem1.Checked = false;
            }
        }

    

        private void toolStripMenuItem6_DoubleClick(object sender, EventArgs e)
        {
            if (استاذالمشاريعالتجميعيToolStripMenuItem1.Checked == false)
                استاذالمشاريعالتجميعيToolStripMenuItem1.Checked = true;
            else
            {
                استاذالمشاريعالتجميعيToolStripMenuItem1.Checked = false;
            }
        }

        /// <summary>
        /// This acts on بطاقاتمركزالكلفةToolStripMenuItem, without the trailing 1. The item with
        /// the trailing 1 is toggled by toolStripMenuItem3_DoubleClick_1.
        /// </summary>
        private void toolStripMenuItem8_DoubleClick(object sender, EventArgs e)
        {
            if (بطاقاتمركزالكلفةToolStripMenuItem.Checked == false)
                بطاقاتمركزالكلفةToolStripMenuItem.Checked = true;
            else
            {
                بطاقاتمركزالكلفةToolStripMenuItem.Checked = false;
            }
        }

        private void toolStripMenuItem10_DoubleClick(object sender, EventArgs e)
        {
            if (بطاقةالمركزToolStripMenuItem.Checked == false)
                بطاقةالمركزToolStripMenuItem.Checked = true;
            else
            {
                بطاقةالمركزToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Example: after cont_DoubleClick ticks its section, including the direct items of
        /// مركزالكلفةToolStripMenuItem, double-clicking this item unticks only this item. ContCheck
        /// stays true, so the next section double-click still clears everything.
        /// </summary>
        private void toolStripMenuItem11_DoubleClick(object sender, EventArgs e)
        {
            if (كشفحركةمركزكلفةToolStripMenuItem.Checked == false)
                كشفحركةمركزكلفةToolStripMenuItem.Checked = true;
            else
            {
                كشفحركةمركزكلفةToolStripMenuItem.Checked = false;
            }
        }

        private void toolStripMenuItem12_DoubleClick(object sender, EventArgs e)
        {
            if (جدولمراكزالكلفةToolStripMenuItem.Checked == false)
                جدولمراكزالكلفةToolStripMenuItem.Checked = true;
            else
            {
                جدولمراكزالكلفةToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Ticks or clears the whole section, following ContCheck in the same way StochCheck drives
        /// Stock. The flag is not recomputed from the items.
        /// </summary>
        private void cont_DoubleClick(object sender, EventArgs e)
        {
            if (ContCheck == true)
            {
                // Example: ContCheck is true. The flag becomes false, the image becomes Erase, and
                // every listed parent is cleared together with its direct items, except the two
                // single items further down, which have no loop.
                ContCheck = false;
                cont.Image = Properties.Resources.Erase;
                المشاريعToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem children in المشاريعToolStripMenuItem.DropDownItems)
                    children.Checked = false;

                // مركزالكلفةToolStripMenuItem and المشاريعToolStripMenuItem are the same items
                // that toolStripMenuItem7_DoubleClick and toolStripMenuItem1_DoubleClick toggle on
                // their own. A section clear overrides whatever those handlers left.
                مركزالكلفةToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem children in مركزالكلفةToolStripMenuItem.DropDownItems)
                    children.Checked = false;

                استلامموادToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem children in استلامموادToolStripMenuItem.DropDownItems)
                    children.Checked = false;

                فواتيرالموردينToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem children in فواتيرالموردينToolStripMenuItem.DropDownItems)
                    children.Checked = false;

                دفعاتالمشاريعToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem children in دفعاتالمشاريعToolStripMenuItem.DropDownItems)
                    children.Checked = false;


                // Only this item is set here; its drop-down items, if any, keep their state. The
                // same holds for نموذجاستردادالضريبةToolStripMenuItem below.
                توزيعالمصاريفعلىالمشاريعToolStripMenuItem.Checked = false;



                نموذجاستردادالضريبةToolStripMenuItem.Checked = false;




                // As in Stock_DoubleClick, every direct drop-down item of these parents must be a
                // ToolStripMenuItem, or the foreach cast throws with ContCheck and the image
                // already changed.
                مقاوليالباطنToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem children in مقاوليالباطنToolStripMenuItem.DropDownItems)
                    children.Checked = false;


            }
            else
            {
                // The ticking branch lists the same items as the clearing branch, in a different
                // order. Each item is set independently, so the order has no effect.
                ContCheck = true;
                // check_box is shown only in this branch and Erase only in the other, so the image
                // always matches the value just stored in ContCheck.
                cont.Image = Properties.Resources.check_box;
                المشاريعToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem children in المشاريعToolStripMenuItem.DropDownItems)
                    children.Checked = true;

                مركزالكلفةToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem children in مركزالكلفةToolStripMenuItem.DropDownItems)
                    children.Checked = true;

                استلامموادToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem children in استلامموادToolStripMenuItem.DropDownItems)
                    children.Checked = true;

                فواتيرالموردينToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem children in فواتيرالموردينToolStripMenuItem.DropDownItems)
                    children.Checked = true;

                دفعاتالمشاريعToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem children in دفعاتالمشاريعToolStripMenuItem.DropDownItems)
                    children.Checked = true;

                // مقاوليالباطنToolStripMenuItem is ticked earlier in this branch than it is
                // cleared in the other. The final state is the same either way.
                مقاوليالباطنToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem children in مقاوليالباطنToolStripMenuItem.DropDownItems)
                    children.Checked = true;

                // A tick-all can therefore leave this item ticked while its drop-down items, if it
                // has any, stay unticked.
                توزيعالمصاريفعلىالمشاريعToolStripMenuItem.Checked = true;



                نموذجاستردادالضريبةToolStripMenuItem.Checked = true;


            }
        }

        /// <summary>
        /// A right click closes the section drop-down and the nested drop-downs listed here. Any
        /// other open drop-down stays open.
        /// </summary>
        private void cont_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // cont's own drop-down is closed first, then the four nested drop-downs. Each
                // Close call acts only on the drop-down it is called on.
                cont.DropDown.Close();
                المشاريعToolStripMenuItem.DropDown.Close();
                مركزالكلفةToolStripMenuItem.DropDown.Close();
                استلامموادToolStripMenuItem.DropDown.Close();
                فواتيرالموردينToolStripMenuItem.DropDown.Close();
            }
        }



        /// <summary>
        /// Runs for every close, including the one started by Escape. Only edit == 1 triggers the
        /// prompt; any other value closes without asking.
        /// </summary>
        private void frmMenuPermissions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any value other than 1 leaves e.Cancel unchanged, so the close goes ahead with no
            // dialog. After a confirmed exit, edit is set to 0, so a repeated close does not
            // prompt again.
            if (edit == 1)
            {
                // The message, its colours and the shared btn dialog are set up again before each
                // showing.
                btn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                // Foreground and background are reset on every showing, so the colours do not
                // depend on what the shared btn dialog last displayed.
                btn.lblText.ForeColor = System.Drawing.Color.Black;
                btn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                // ShowDialog blocks until the dialog is dismissed, so btn.select holds the user's
                // answer on the next line.
                btn.ShowDialog();
                // Only select == 1 confirms leaving. Any other value cancels the close and keeps
                // the unsaved changes on screen.
                if (btn.select != 1)
                    e.Cancel = true;
                else
                    edit = 0;
            }
        }

        /// <summary>
        /// Acts on بطاقاتمركزالكلفةToolStripMenuItem1, a different item from the one toggled by
        /// toolStripMenuItem8_DoubleClick.
        /// </summary>
        private void toolStripMenuItem3_DoubleClick_1(object sender, EventArgs e)
        {
            // Only this item flips. The parent that holds it and the cont section flag are not
            // updated.
            if (بطاقاتمركزالكلفةToolStripMenuItem1.Checked == false)
                بطاقاتمركزالكلفةToolStripMenuItem1.Checked = true;
            else
            {
                بطاقاتمركزالكلفةToolStripMenuItem1.Checked = false;
            }
        }

        /// <summary>
        /// This one acts on toolStripMenuItem1 itself, with the same parent-and-children toggle as
        /// the sections above.
        /// </summary>
        private void toolStripMenuItem1_DoubleClick_1(object sender, EventArgs e)
        {
            // Example: toolStripMenuItem1 is ticked and its three direct items are in any mix. The
            // else branch clears all four; a second double-click ticks all four.
            if (toolStripMenuItem1.Checked == false)
            {
                toolStripMenuItem1.Checked = true;
                foreach (ToolStripMenuItem children in toolStripMenuItem1.DropDownItems)
                    children.Checked = true;

            }
            else
            {
                toolStripMenuItem1.Checked = false;
                foreach (ToolStripMenuItem children in toolStripMenuItem1.DropDownItems)
                    children.Checked = false;

            }
        }

        private void toolStripMenuItem1_MouseDown_1(object sender, MouseEventArgs e)
        {
            // This closes toolStripMenuItem1's own drop-down. toolStripMenuItem1_MouseDown, by
            // contrast, closes the drop-down of المشاريعToolStripMenuItem.
            if (e.Button == MouseButtons.Right)
                toolStripMenuItem1.DropDown.Close();
        }

        /// <summary>
        /// A form's KeyDown sees keys pressed inside child controls only when KeyPreview is on.
        /// </summary>
        private void frmMenuPermissions_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so Shift+Escape or Ctrl+Escape do not match.
            if (e.KeyData == Keys.Escape)
            {
                // Close goes through FormClosing, so the unsaved-changes prompt still applies.
                this.Close();


            }
        }




        /// <summary>
        /// This handler and the ones after it flip exactly one item each and touch no other item,
        /// StochCheck, ContCheck or edit.
        /// </summary>
        private void تفريغالمحاسبةالماليةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (تفريغالمحاسبةالماليةToolStripMenuItem.Checked == false)
                تفريغالمحاسبةالماليةToolStripMenuItem.Checked = true;
            else
            {
                تفريغالمحاسبةالماليةToolStripMenuItem.Checked = false;
            }
        }

        private void تفريغالمخزونToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (تفريغالمخزونToolStripMenuItem.Checked == false)
                تفريغالمخزونToolStripMenuItem.Checked = true;
            else
            {
                تفريغالمخزونToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// The if/else always writes the opposite of what it reads, so two double-clicks in a row
        /// return the item to its starting state.
        /// </summary>
        private void toolStripMenuItem78_DoubleClick(object sender, EventArgs e)
        {
            if (toolStripMenuItem78.Checked == false)
                toolStripMenuItem78.Checked = true;
            else
            {
                toolStripMenuItem78.Checked = false;
            }
        }

        /// <summary>
        /// Example: unticked on entry, the item becomes ticked; on the next double-click, ticked on
        /// entry, it becomes unticked.
        /// </summary>
        private void جلببطاقاتالحساباتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (جلببطاقاتالحساباتToolStripMenuItem.Checked == false)
                جلببطاقاتالحساباتToolStripMenuItem.Checked = true;
            else
            {
                جلببطاقاتالحساباتToolStripMenuItem.Checked = false;
            }
        }

        private void جلببطاقاتالموادToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (جلببطاقاتالموادToolStripMenuItem.Checked == false)
                جلببطاقاتالموادToolStripMenuItem.Checked = true;
            else
            {
                جلببطاقاتالموادToolStripMenuItem.Checked = false;
            }
        }

        private void وحداتالقياسToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (وحداتالقياسToolStripMenuItem.Checked == false)
                وحداتالقياسToolStripMenuItem.Checked = true;
            else
            {
                وحداتالقياسToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Like the handlers above, this toggle reads and writes only this item's Checked value, so
        /// its drop-down items, if any, keep their state.
        /// </summary>
        private void جلبمشاريعالعملاءToolStripMenuItem1_DoubleClick(object sender, EventArgs e)
        {
            if (جلبمشاريعالعملاءToolStripMenuItem1.Checked == false)
                جلبمشاريعالعملاءToolStripMenuItem1.Checked = true;
            else
            {
                جلبمشاريعالعملاءToolStripMenuItem1.Checked = false;
            }
        }

        /// <summary>
        /// A right click closes this drop-down and the two nested drop-downs together, so none of
        /// them stays open on its own.
        /// </summary>
        private void الجلبمنقاعدةبياناتأخرىToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            // The parent drop-down is closed first, then بياناتالماليةToolStripMenuItem's and
            // بياناتالمخزونToolStripMenuItem's. Each call closes only its own drop-down.
            if (e.Button == MouseButtons.Right)
            {
                الجلبمنقاعدةبياناتأخرىToolStripMenuItem.DropDown.Close();
                بياناتالماليةToolStripMenuItem.DropDown.Close();
                بياناتالمخزونToolStripMenuItem.DropDown.Close();
            }
        }

        /// <summary>
        /// Unlike the parent handler above, this closes only بياناتالماليةToolStripMenuItem's
        /// drop-down and leaves the parent and بياناتالمخزونToolStripMenuItem as they are.
        /// </summary>
        private void بياناتالماليةToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                بياناتالماليةToolStripMenuItem.DropDown.Close();
        }

    }
}
