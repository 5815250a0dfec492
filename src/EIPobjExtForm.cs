using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IoConfigurationUtil
{
    public partial class EIPobjExtForm : Form
    {
        private MainForm mainForm;

        private EIPclass selectedObj;
        private EIPinstance selectedInst;
        private byte selectedInstServ;
        private EIPattrib selectedAttrib;
        private byte selectedAttribServ;
        /// <summary>
        /// Extension record for the selected instance, or null when this extension adds no services
        /// to it.
        /// </summary>
        private EipObjectExtension.EipInstExtDesc selectedInstExt;
        /// <summary>
        /// Descriptor for the selected attribute, from newAttribs or attribExts, or null for a base
        /// attribute with no added services.
        /// </summary>
        private EipObjectExtension.EipAttribExtDesc selectedAttribExt;

        private EipObjectExtension origExt;
        private EipObjectExtension ext;

        /// <summary>
        /// Base object map with the extension merged in; every list box is filled from it, and its
        /// indices line up with the list box indices.
        /// </summary>
        private EIPobjectMap objMapWorkingCopy;

        /// <summary>
        /// The device's DLR setting, which Clear Extensions rebuilds the base map with.
        /// </summary>
        private byte DLRenabled;

        /// <summary>
        /// Each parsed field holds the last value that parsed successfully; its type sets the range
        /// the parser accepts. An empty box leaves the value unchanged.
        /// </summary>
        private uint parsedVsObjID;
        private byte parsedInstServ;
        private uint parsedAttribNum;
        private byte parsedAttribServiceNum;

        // User interface colors
        private Color TBerrorColor = Color.Tomato;
        /// <summary>
        /// Background for valid or empty input; the error color marks a rejected entry.
        /// </summary>
        private Color TBokColor = Color.White;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mode">Add, Edit?</param>
        /// <param name="ext">Object extension/What we want to edit</param>
        /// <param name="DLRenabled"></param>
        /// <param name="frm">MainForm</param>
        public EIPobjExtForm(DialogMode mode, EipObjectExtension ext, byte DLRenabled, MainForm frm)
        {
            this.InitializeComponent();
            // The working map starts from the base object map for the given DLR setting, with the
            // DLR object also when the extension extends it (made while DLR was enabled); the
            // extension is merged into it below.
            this.DLRenabled = DLRenabled;
            this.objMapWorkingCopy = new EIPobjectMap(true, ext.DlrObjectExtended() ? (byte)Enable.True : DLRenabled);
            mainForm = frm;

            // origExt is left untouched until commit; all edits go to the copy in ext, so Cancel
            // needs no undo.
            this.origExt = ext;
            this.ext = new EipObjectExtension(ext);

            // initialize controls
            VsObjAddBut.Enabled = false;
            InstServAddBut.Enabled = false;
            AttribAddBut.Enabled = false;
            AttribServAddBut.Enabled = false;

            InitErrorProviders();

            switch (mode)
            {
                case DialogMode.Add:
                    this.Text = "Add EtherNet/IP Object Extension";
                    CommitBut.Text = "Add";
                    break;
                case DialogMode.Edit:
                    this.Text = "Edit EtherNet/IP Object Extension";
                    CommitBut.Text = "Commit";
                    break;
                case DialogMode.SetDefault:
                    this.Text = "Set Default EtherNet/IP Object Extension";
                    CommitBut.Text = "Commit";
                    break;
                default:
                    this.Text = "EtherNet/IP Object Extension";
                    CommitBut.Text = "Commit";
                    break;
            }

            // Stays disabled until a vendor-specific object is selected; filling the list selects
            // the first entry, which enables it.
            VsObjRemoveBut.Enabled = false;

            // Merges the extension into the working copy map before any list is filled, since
            // every class, instance, attribute and service list is read from that map. The
            // caller's object is passed here; at this point its lists hold the same entries as the
            // edited copy.
            this.AddExtensionsToObjectMap(ext);

            // Filling the lists sets selections that run the selection handlers, so the working
            // map must already hold the merged extension.
            this.PopulateControls(ext);
        } // EIPobjExtForm

        /// <summary>
        /// Initializes error provider messages for aggregated error monitoring in the UI
        /// </summary>
        private void InitErrorProviders()
        {
            // Error icons stay still and sit to the right of each box; the empty-service-list icon
            // sits at the bottom right of the service list instead.
            const ErrorBlinkStyle blinkStyle = ErrorBlinkStyle.NeverBlink;
            const ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight;

            // VsObjId Errors
            this.VsObjIdEP = new ErrorProvider();
            this.VsObjIdEP.SetIconAlignment(this.VsObjectIdTB, iconAlignment);
            this.VsObjIdEP.BlinkStyle = blinkStyle;

            this.InstServEP = new ErrorProvider();
            this.InstServEP.SetIconAlignment(this.InstServTB, iconAlignment);
            this.InstServEP.BlinkStyle = blinkStyle;

            this.InstAttribNumEP = new ErrorProvider();
            this.InstAttribNumEP.SetIconAlignment(this.AttributeTB, iconAlignment);
            this.InstAttribNumEP.BlinkStyle = blinkStyle;

            this.AttribServEP = new ErrorProvider();
            this.AttribServEP.SetIconAlignment(this.AttribServTB, iconAlignment);
            this.AttribServEP.BlinkStyle = blinkStyle;

            this.EmptyAttribServiceListEP = new ErrorProvider();
            this.EmptyAttribServiceListEP.SetIconAlignment(this.AttribServLB, ErrorIconAlignment.BottomRight);
            this.EmptyAttribServiceListEP.BlinkStyle = blinkStyle;
        } // InitErrorProviders

        /// <summary>
        /// Private method to modify/append to object map by a list of extensions
        /// </summary>
        /// <param name="ext">Extensions</param>
        private void AddExtensionsToObjectMap(EipObjectExtension ext)
        {
            //////////////// Instance -> Services /////////////////////////////
            foreach (EipObjectExtension.EipInstExtDesc instExt in ext.instExts)
            {
                // selectedInst serves as a scratch variable while merging and is left pointing at
                // the last instance looked up until the user selects one.
                this.selectedInst = this.objMapWorkingCopy.FindInstance(instExt.classID, instExt.instID);
                // Instance services that name a class/instance absent from the working map are
                // skipped.
                if (this.selectedInst != null)
                {
                    foreach (byte instServ in instExt.services)
                        this.selectedInst.services.Add(instServ);
                }
            }

            /////////////// Attribute -> Services ////////////////////////////
            foreach (EipObjectExtension.EipAttribExtDesc attribExt in ext.attribExts)
            {
                this.selectedInst = this.objMapWorkingCopy.FindInstance(attribExt.classID, attribExt.instID);
                foreach (EIPattrib attrib in this.selectedInst.attribs)
                {
                    // Services are merged only into the attribute whose number matches the
                    // descriptor.
                    if (attrib.num == attribExt.attribID)
                    {
                        foreach (byte attribServ in attribExt.services)
                            attrib.services.Add(attribServ);
                    }
                }
            }
            
            /////////////// Add New Attributes ///////////////////////////////
            foreach (EipObjectExtension.EipAttribExtDesc newAttrib in ext.newAttribs)
            {
                // The new attribute is built with its services from the descriptor before the
                // instance is looked up.
                EIPattrib attrib = new EIPattrib(newAttrib.attribID);
                foreach (byte attribService in newAttrib.services)
                    attrib.services.Add(attribService);

                this.selectedInst = this.objMapWorkingCopy.FindInstance(newAttrib.classID, newAttrib.instID);
                // A new attribute whose class/instance is absent from the working map is dropped.
                if (this.selectedInst != null)
                    this.selectedInst.attribs.Add(attrib);
            }

            // resort
            this.objMapWorkingCopy.Sort();
        } // AddExtensionsToObjectMap

        /// <summary>
        /// Populates all of the UI controls with a given object extension
        /// </summary>
        /// <param name="ext">Extension, "must be save"</param>
        private void PopulateControls(EipObjectExtension ext)
        {
            // PARAMETER OBJECT PASSTHROUGH
            if (this.origExt.paramObjEnabled == true)
                this.ParamObjPassChkB.Checked = true;
            else
                this.ParamObjPassChkB.Checked = false;

            // POPULATE VSOBJECT LIST
            this.DisplayVSclassList(ext.VSobjs);

            // POPULATE CLASSES LIST
            this.DisplayClasses(this.objMapWorkingCopy.GetClassList());
            
            // Selecting the first class starts the chain of selection handlers that fills the
            // instance, service and attribute lists.
            if (this.ClassLB.Items.Count > 0)
                this.ClassLB.SelectedIndex = 0;

        } // PopulateControls

        /// <summary>
        /// Display vendor-specific class list from extension
        /// </summary>
        /// <param name="objIDs">Vendor-specific extension class list</param>
        private void DisplayVSclassList(List<UInt32> objIDs)
        {
            this.VsObjectLB.Items.Clear();
            // Example: X2 pads to at least two hex digits, so 0x64 shows as "0x64" and 0x300 as
            // "0x300".
            foreach (UInt32 vsObj in objIDs)
                this.VsObjectLB.Items.Add(String.Format("0x{0:X2}", vsObj));
            
            // Selecting the first entry raises SelectedIndexChanged, which enables the Remove
            // button.
            if (this.VsObjectLB.Items.Count > 0)
                this.VsObjectLB.SelectedIndex = 0;
        } // DisplayVSclassList

        /// <summary>
        /// Display list from generic class list, usually called after addition of vsOBJ
        /// </summary>
        /// <param name="classList">Class list, includes VSobjs</param>
        private void DisplayClasses(List<EIPclass> classList)
        {
            this.ClassLB.Items.Clear();
            foreach (EIPclass cls in classList)
                this.ClassLB.Items.Add(String.Format("0x{0:X2}", cls.num));
        } // DisplayClasses

        /// <summary>
        /// Display all instances for a given class
        /// </summary>
        /// <param name="cls">Class, includes instance list</param>
        private void DisplayInstances(EIPclass cls)
        {
            this.InstanceLB.Items.Clear();
            foreach (EIPinstance inst in cls.instances)
                this.InstanceLB.Items.Add(inst.num.ToString());
        } // DisplayInstances

        /// <summary>
        /// Display all instance services for a given instance
        /// </summary>
        /// <param name="inst">Instance, includes instance service list</param>
        private void DisplayInstanceServices(EIPinstance inst)
        {
            this.InstServLB.Items.Clear();
            foreach (byte instServ in inst.services)
                this.InstServLB.Items.Add(String.Format("0x{0:X2}", instServ));
        }

        /// <summary>
        /// Display all attributes for a given instance
        /// </summary>
        /// <param name="inst">Instance, includes attribute list</param>
        private void DisplayInstanceAttributes(EIPinstance inst)
        {
            this.AttributeLB.Items.Clear();
            foreach (EIPattrib attrib in inst.attribs)
                this.AttributeLB.Items.Add(attrib.num.ToString());
        } // DisplayInstanceAttributes

        /// <summary>
        /// Displays all attribute services
        /// </summary>
        /// <param name="selectedAttrib">Attribute, includes service list</param>
        private void DisplayAttributeServices(EIPattrib selectedAttrib)
        {
            this.AttribServLB.Items.Clear();
            foreach (byte attribServ in selectedAttrib.services)
                this.AttribServLB.Items.Add(String.Format("0x{0:X2}", attribServ));
        } // DisplayAttributeServices

        /// <summary>
        /// Event handler for when the Parameter Object checkbox is checked/unchecked
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void ParamObjPassChkB_CheckedChanged(object sender, EventArgs e)
        {
            // Writes only to the edited copy; origExt changes only on commit.
            if (this.ParamObjPassChkB.Checked)
                this.ext.paramObjEnabled = true;
            else
                this.ext.paramObjEnabled = false;
        } // ParamObjPassChkB_CheckedChanged

        /// <summary>
        /// Event handler for when the selected vendor-specific object changes
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void VsObjectLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // if something is selected, allow removal
            if (this.VsObjectLB.SelectedIndex != -1)
                this.VsObjRemoveBut.Enabled = true;
            else
                this.VsObjRemoveBut.Enabled = false;
        } // VsObjectLB_SelectedIndexChanged

        // error provider
        private ErrorProvider VsObjIdEP;

        /// <summary>
        /// Event handler for validating the vendor-specific object ID
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void VsObjectIdTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult result;
            DisplayFormat format;
            String errorMsg = "Invalid Object ID";
            Object parsedObj;
            // The field only supplies its type, UInt32, so the parser checks against that
            // type's range; changing the field type changes both the accepted range and the cast
            // in the Success branch.
            result = this.mainForm.TryStrParse(this.VsObjectIdTB.Text, this.parsedVsObjID.GetType(), out format, out parsedObj);

            switch (result)
            {
                // Empty text is not an error, but there is nothing to add.
                case ParseResult.EmptyString:
                    this.VsObjectIdTB.BackColor = this.TBokColor;
                    this.VsObjIdEP.Clear();
                    this.VsObjAddBut.Enabled = false;
                    break;
                // Each failure case only sets its message and jumps to the shared error branch
                // below.
                case ParseResult.Fail:
                    errorMsg = "Invalid Object ID - parse failed";
                    goto default;
                case ParseResult.InvalidDecimalChar:
                    errorMsg = "Invalid decimal character";
                    goto default;
                case ParseResult.InvalidHexChar:
                    errorMsg = "Invalid hexadecimal character";
                    goto default;
                case ParseResult.NoHexChars:
                    errorMsg = "A complete Object ID must be specified";
                    goto default;
                case ParseResult.NullArg:
                    errorMsg = "Invalid Object ID";
                    goto default;
                case ParseResult.OutOfRange:
                    errorMsg = "The selected Object ID value is not within the allowed range";
                    goto default;
                case ParseResult.Success:
                    this.parsedVsObjID = (UInt32)parsedObj;

                    // A parsed value must also fall in the vendor-specific ranges checked by the
                    // main form before it can be added.
                    if (!this.mainForm.isInVsObjRange(this.parsedVsObjID))
                    {
                        // vsObjID is not in the vendor-specific range
                        this.VsObjectIdTB.BackColor = this.TBerrorColor;
                        this.VsObjIdEP.SetError(this.VsObjectIdTB, "The specified object ID is not in the allowed vendor-specific range (0x64-0xC7 and 0x300-0x4FF)");
                        this.VsObjAddBut.Enabled = false;
                    }
                    else if (this.ext.VSobjs.FindIndex(delegate(UInt32 vsObj) { return vsObj == this.parsedVsObjID; }) >= 0)
                    {
                        // object ID is already in the list
                        this.VsObjectIdTB.BackColor = this.TBerrorColor;
                        this.VsObjIdEP.SetError(this.VsObjectIdTB, "The specified object ID is already in the list");
                        this.VsObjAddBut.Enabled = false;
                    }
                    else
                    {
                        // object ID is available for new assignment
                        this.VsObjectIdTB.BackColor = this.TBokColor;
                        this.VsObjIdEP.Clear();
                        this.VsObjAddBut.Enabled = true;
                    }

                    break;
                default:
                    // put error msg in error tip
                    this.VsObjectIdTB.BackColor = this.TBerrorColor;
                    this.VsObjIdEP.SetError(this.VsObjectIdTB, errorMsg);

                    // disable add class button
                    this.VsObjAddBut.Enabled = false;
                    break;
            }
        } // VsObjectIdTB_TextChanged

        /// <summary>
        /// Event handler for add vendor-specific object button click
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void VsObjAddBut_Click(object sender, EventArgs e)
        {
            // Clearing the box raises TextChanged with an empty string. That branch disables Add
            // but leaves parsedVsObjID untouched, so the value added below is still the one that
            // passed validation, and Add stays disabled until new valid text is typed.
            this.VsObjectIdTB.Clear();

            // add vs class
            this.ext.VSobjs.Add(this.parsedVsObjID);

            // sort
            this.ext.VSobjs.Sort();

            // update list
            this.DisplayVSclassList(this.ext.VSobjs);

            // select new item in vendor-specific object list
            for (int i = 0; i < this.VsObjectLB.Items.Count; i++)
                if (this.ext.VSobjs[i] == this.parsedVsObjID)
                {
                    // Example: VSobjs {0x64, 0x300}; adding 0x65 sorts to {0x64, 0x65, 0x300} and
                    // selects index 1. The loop bound is the list box count, which equals
                    // VSobjs.Count after the redisplay.
                    this.VsObjectLB.SelectedIndex = i;
                    break;
                }
        } // VsObjAddBut_Click

        /// <summary>
        /// Event handler for remove button click - removes selected vsObj
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void VsObjRemoveBut_Click(object sender, EventArgs e)
        {
            // RemoveAt below uses the list box index directly; DisplayVSclassList keeps VSobjs and
            // the list box in the same order.
            Int32 index = this.VsObjectLB.SelectedIndex;
            if (index >= 0)
            {
                // remove from temp collection
                this.ext.VSobjs.RemoveAt(this.VsObjectLB.SelectedIndex);

                // update display
                this.DisplayVSclassList(this.ext.VSobjs);
                // Selection moves to the previous entry. Example: removing index 2 of 3 selects
                // index 1; removing index 0 leaves the index at -1, so the new first entry is
                // selected.
                index--;
                if (this.VsObjectLB.Items.Count > 0)
                {
                    // because we removed something from the list, index > -1
                    if (index >= 0)
                        this.VsObjectLB.SelectedIndex = index;
                    else
                        this.VsObjectLB.SelectedIndex = 0;
                }
                else
                    this.VsObjRemoveBut.Enabled = false;
            }
        } // VsObjRemoveBut_Click

        /// <summary>
        /// Event handler for class selection change
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void ClassLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.InstanceLB.Items.Clear();

            // The class list box shows GetClassList in order, so its index is passed straight to
            // GetClassAtIndex. Selecting the first instance below cascades into the instance
            // handler.
            this.selectedObj = this.objMapWorkingCopy.GetClassAtIndex(this.ClassLB.SelectedIndex);

            // update display
            this.DisplayInstances(this.selectedObj);

            if (this.InstanceLB.Items.Count > 0)
                this.InstanceLB.SelectedIndex = 0;
        } // ClassLB_SelectedIndexChanged

        /// <summary>
        /// Event handler for instance selection change
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void InstanceLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.AttributeLB.Items.Clear();

            // Index-based lookup relies on InstanceLB listing instances in list order. Selecting
            // entries below cascades into the service and attribute selection handlers.
            this.selectedInst = this.selectedObj.instances[this.InstanceLB.SelectedIndex];

            // set existing instance service pointer before the service selection below uses it
            this.selectedInstExt = this.ext.findInstanceExt(this.selectedObj.num, this.selectedInst.num);

            // update display
            this.DisplayInstanceServices(this.selectedInst);
            this.DisplayInstanceAttributes(this.selectedInst);

            if (this.InstServLB.Items.Count > 0)
                this.InstServLB.SelectedIndex = 0;
            else
                this.InstServRemBut.Enabled = false;

            if (this.AttributeLB.Items.Count > 0)
                this.AttributeLB.SelectedIndex = 0;
        } // InstanceLB_SelectedIndexChanged

        /// <summary>
        /// Event handler for instance service selection change
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void InstServLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list box shows services in the same order as selectedInst.services, so the
            // selected index maps straight into that list. Any change to the list must be followed
            // by a redisplay to keep the two aligned.
            this.selectedInstServ = this.selectedInst.services[this.InstServLB.SelectedIndex];
            if (this.selectedInstExt == null)
                this.InstServRemBut.Enabled = false;
            else
            {
                // Only services recorded in this extension can be removed; services that come from
                // the base object map have no entry here and stay locked.
                if (this.selectedInstExt.services.Contains(this.selectedInstServ))
                    this.InstServRemBut.Enabled = true;
                else
                    this.InstServRemBut.Enabled = false;
            }
        } // InstServLB_SelectedIndexChanged

        // error provider
        private ErrorProvider InstServEP;

        /// <summary>
        /// Event handler for validating new instance services
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void InstServTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult result;
            DisplayFormat format;
            String errorMsg = "Invalid Instance Service";
            Object parsedObj;
            // The field supplies the byte type, so values above 0xFF are rejected as out of
            // range.
            result = this.mainForm.TryStrParse(this.InstServTB.Text, this.parsedInstServ.GetType(), out format, out parsedObj);

            switch (result)
            {
                case ParseResult.EmptyString:
                    this.InstServTB.BackColor = this.TBokColor;
                    this.InstServEP.Clear();
                    this.InstServAddBut.Enabled = false;
                    break;
                case ParseResult.Fail:
                    errorMsg = "Invalid Instance Service - parse failed";
                    goto default;
                case ParseResult.InvalidDecimalChar:
                    errorMsg = "Invalid decimal character";
                    goto default;
                case ParseResult.InvalidHexChar:
                    errorMsg = "Invalid hexadecimal character";
                    goto default;
                case ParseResult.NoHexChars:
                    errorMsg = "A complete Instance Service must be specified";
                    goto default;
                case ParseResult.NullArg:
                    errorMsg = "Invalid Instance Service";
                    goto default;
                case ParseResult.OutOfRange:
                    errorMsg = "The selected Instance Service value is not within the allowed range";
                    goto default;
                case ParseResult.Success:
                    this.parsedInstServ = (byte)parsedObj;

                    // The duplicate check covers services from the base map as well as those added
                    // by this extension.
                    if (this.selectedInst.services.Contains(this.parsedInstServ))
                    {
                        this.InstServTB.BackColor = this.TBerrorColor;
                        this.InstServEP.SetError(this.InstServTB, "The specified instance service is already in the list");
                        this.InstServAddBut.Enabled = false;
                    }
                    else
                    {
                        // instance service is available for new assignment
                        this.InstServTB.BackColor = this.TBokColor;
                        this.InstServEP.Clear();
                        this.InstServAddBut.Enabled = true;
                    }

                    break;
                default:
                    // put error msg in error tip
                    this.InstServTB.BackColor = this.TBerrorColor;
                    this.InstServEP.SetError(this.InstServTB, errorMsg);

                    // disable add service button
                    this.InstServAddBut.Enabled = false;
                    break;
            }
        } // InstServTB_TextChanged

        /// <summary>
        /// Event handler for add new instance service button click
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void InstServAddBut_Click(object sender, EventArgs e)
        {
            // Clearing the box raises TextChanged with an empty string. That branch disables Add
            // but leaves parsedInstServ untouched, so the service added below is still the
            // validated one and cannot be added twice.
            this.InstServTB.Clear();
            // Appends to the existing record for this class/instance when there is one; otherwise
            // a new record is created and registered in instExts.
            if (this.selectedInstExt != null)
                this.selectedInstExt.services.Add(this.parsedInstServ);
            else
            {
                this.selectedInstExt = new EipObjectExtension.EipInstExtDesc(this.selectedObj.num, this.selectedInst.num);
                this.selectedInstExt.services.Add(this.parsedInstServ);
                this.ext.instExts.Add(this.selectedInstExt);
            }
            // The working map instance also receives the service so the list and duplicate check
            // include it.
            this.selectedInst.services.Add(this.parsedInstServ);

            // sorts the services in the selected EIPinstance
            this.selectedInst.services.Sort();

            // update list
            this.DisplayInstanceServices(this.selectedInst);

            // select new item in instance service list
            for (int i = 0; i < this.selectedInst.services.Count; i++)
                if (this.selectedInst.services[i] == this.parsedInstServ)
                {
                    // The list was re-sorted and redrawn above, so the search runs over the sorted
                    // services to find the new item's position.
                    this.InstServLB.SelectedIndex = i;
                    break;
                }
        } // InstServAddBut_Click

        /// <summary>
        /// Event handler for remove instance service button click
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void InstServRemBut_Click(object sender, EventArgs e)
        {
            Int32 index = this.InstServLB.SelectedIndex;
            // The record and the working map both lose the service, keeping them in step. Removal
            // by value is enough because duplicates are rejected when services are entered.
            this.selectedInstExt.services.Remove(this.selectedInstServ);

            // An instance descriptor left with no services is removed from instExts, so the
            // extension never keeps empty instance records and the next add creates a new one.
            if (this.selectedInstExt.services.Count == 0)
            {
                this.ext.instExts.Remove(this.selectedInstExt);
                this.selectedInstExt = null;
            }

            // remove from selected instance (as object map working copy, not with new extensions)
            this.selectedInst.services.Remove(this.selectedInstServ);
            
            // update display
            this.DisplayInstanceServices(this.selectedInst);
            // Same selection rule as for vendor-specific objects: the previous entry, or the first
            // when the top one was removed.
            index--;
            if (this.InstServLB.Items.Count > 0)
            {
                // because we removed something from the list, index > -1
                if (index >= 0)
                    this.InstServLB.SelectedIndex = index;
                else
                    this.InstServLB.SelectedIndex = 0;
            }
            else
                this.InstServRemBut.Enabled = false;
        } // InstServRemBut_Click

        /// <summary>
        /// Event handler for instance attribute selection change
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttributeLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.AttribServLB.Items.Clear();

            // Index-based lookup relies on AttributeLB listing attribs in list order, which
            // DisplayInstanceAttributes guarantees.
            this.selectedAttrib = this.selectedInst.attribs[this.AttributeLB.SelectedIndex];
            // update display
            this.DisplayAttributeServices(this.selectedAttrib);

            // if attrib is in this.selectedInst.attribs but not
            // this.ext.attribExts or this.ext.newAttribs, needs to be an existing 
            // attrib...
            this.selectedAttribExt = this.ext.findNewAttribExt(this.selectedObj.num, this.selectedInst.num, this.selectedAttrib.num);
            // An attribute found in newAttribs was added by this extension, so the whole attribute
            // may be removed together with its services.
            if (this.selectedAttribExt != null)
                this.AttribRemBut.Enabled = true;
            else
            {
                // else, is an existing attribute
                this.AttribRemBut.Enabled = false;
                 // An attribute from the base map cannot be removed. Its descriptor in attribExts,
                 // or null when no services were added to it, decides which of its services may be
                 // removed.
                 this.selectedAttribExt = this.ext.findExistingAttribExt(this.selectedObj.num, this.selectedInst.num, this.selectedAttrib.num);
            }

            // The first service is selected only after selectedAttribExt is set above, because the
            // service selection handler reads it to decide whether Remove is allowed. Moving this
            // before the lookup would judge the service against the previous attribute's
            // descriptor.
            if (this.AttribServLB.Items.Count > 0)
                this.AttribServLB.SelectedIndex = 0;
            else
                this.AttribServRemBut.Enabled = false;
        } // AttributeLB_SelectedIndexChanged

        // error provider
        private ErrorProvider InstAttribNumEP;

        /// <summary>
        /// Event handler for validating new attribute
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttributeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult result;
            DisplayFormat format;
            String errorMsg = "Invalid Attribute Number";
            Object parsedObj;
            // The field supplies the UInt32 type for the attribute number parse.
            result = this.mainForm.TryStrParse(this.AttributeTB.Text, this.parsedAttribNum.GetType(), out format, out parsedObj);

            switch (result)
            {
                case ParseResult.EmptyString:
                    this.AttributeTB.BackColor = this.TBokColor;
                    this.InstAttribNumEP.Clear();
                    this.AttribAddBut.Enabled = false;
                    break;
                case ParseResult.Fail:
                    errorMsg = "Invalid Attribute Number - parse failed";
                    goto default;
                case ParseResult.InvalidDecimalChar:
                    errorMsg = "Invalid decimal character";
                    goto default;
                case ParseResult.InvalidHexChar:
                    errorMsg = "Invalid hexadecimal character";
                    goto default;
                case ParseResult.NoHexChars:
                    errorMsg = "A complete Attribute Number must be specified";
                    goto default;
                case ParseResult.NullArg:
                    errorMsg = "Invalid Attribute Number";
                    goto default;
                case ParseResult.OutOfRange:
                    errorMsg = "The selected Attribute Number is not within the allowed range";
                    goto default;
                case ParseResult.Success:
                    this.parsedAttribNum = (UInt32)parsedObj;

                    // Attribute 0 is rejected even though it parses.
                    if (this.parsedAttribNum == 0)
                    {
                        // cannot reference attribute 0
                        this.AttributeTB.BackColor = this.TBerrorColor;
                        this.InstAttribNumEP.SetError(this.AttributeTB, "An attribute ID of 0 is not allowed");
                        this.AttribAddBut.Enabled = false;
                    }
                    else
                    {
                        bool inList = false;
                        // The check covers base and newly added attributes of the selected
                        // instance.
                        foreach (EIPattrib attrib in this.selectedInst.attribs)
                        {
                            if (this.parsedAttribNum == attrib.num)
                            {
                                // attribute is already in list
                                this.AttributeTB.BackColor = this.TBerrorColor;
                                this.InstAttribNumEP.SetError(this.AttributeTB, "The specified attribute number is already in the list");
                                this.AttribAddBut.Enabled = false;
                                inList = true;
                                break;
                            }
                        }

                        if (!inList)
                        {
                            // attribute is available for addition
                            this.AttributeTB.BackColor = this.TBokColor;
                            this.InstAttribNumEP.Clear();
                            this.AttribAddBut.Enabled = true;
                        }
                    }

                    break;
                default:
                    // put error msg in error tip
                    this.AttributeTB.BackColor = this.TBerrorColor;
                    this.InstAttribNumEP.SetError(this.AttributeTB, errorMsg);

                    // disable add attribute button
                    this.AttribAddBut.Enabled = false;
                    break;
            }
        } // AttributeTB_TextChanged

        /// <summary>
        /// Event handler for add new attribute button click
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribAddBut_Click(object sender, EventArgs e)
        {
            // Clearing the box raises TextChanged with an empty string. That branch disables Add
            // but leaves parsedAttribNum untouched, so the attribute created below uses the
            // validated number.
            this.AttributeTB.Clear();

            // new attribute
            this.selectedAttrib = new EIPattrib(this.parsedAttribNum);
            // A new attribute starts with no services. Its descriptor, added to newAttribs below,
            // is what marks it as removable, and ValidateAttribServiceLists keeps Commit disabled
            // until it has at least one service.
            this.selectedInst.attribs.Add(this.selectedAttrib);

            // new attribute extension
            this.selectedAttribExt = new EipObjectExtension.EipAttribExtDesc(this.selectedObj.num, this.selectedInst.num, this.selectedAttrib.num);
            this.ext.newAttribs.Add(this.selectedAttribExt);

            // sorts all of the EIPinstance contents
            this.selectedInst.SortContents();

            // update list
            this.DisplayInstanceAttributes(this.selectedInst);

            // select new item in attribute list
            for (int i = 0; i < this.selectedInst.attribs.Count; i++)
                if (this.selectedInst.attribs[i].num == this.parsedAttribNum)
                {
                    // Selecting the new entry runs the attribute selection handler, which finds
                    // the new descriptor and enables Remove.
                    this.AttributeLB.SelectedIndex = i;
                    break;
                }

            // A new attribute always has an empty service list at this point, so this disables
            // Commit.
            this.ValidateAttribServiceLists();
        } // AttribAddBut_Click

        /// <summary>
        /// Event handler for removing a new attribute button click
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribRemBut_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Removing this attribute will remove all of the associated services.\nAre you sure you want to continue?",
                "Remove Attribute Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The index is read before the list is rebuilt, so the selection can move to the
                // previous entry afterwards.
                Int32 index = this.AttributeLB.SelectedIndex;
                // The descriptor holds the attribute's services, so dropping it from newAttribs
                // discards them along with the attribute.
                this.ext.newAttribs.Remove(this.selectedAttribExt);
                this.selectedInst.attribs.Remove(this.selectedAttrib);

                // update display
                this.DisplayInstanceAttributes(this.selectedInst);
                // Same selection rule: the previous entry, or the first when the top one was
                // removed.
                index--;
                if (this.AttributeLB.Items.Count > 0)
                {
                    // because we removed something from the list, index > -1
                    if (index >= 0)
                        this.AttributeLB.SelectedIndex = index;
                    else
                        this.AttributeLB.SelectedIndex = 0;
                }
                else
                    this.AttribRemBut.Enabled = false;
            }

            // Runs even when the user answers No; the check then just repeats the current state.
            this.ValidateAttribServiceLists();
        } // AttribRemBut_Click

        /// <summary>
        /// Event handler for attribute service selection change
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribServLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.selectedAttribServ = this.selectedAttrib.services[this.AttribServLB.SelectedIndex];
            if (this.selectedAttribExt == null)
                this.AttribServRemBut.Enabled = false;
            else
            {
                if (this.selectedAttribExt.services.Contains(this.selectedAttribServ))
                    this.AttribServRemBut.Enabled = true;
                else
                    this.AttribServRemBut.Enabled = false;
            }
        } // AttribServLB_SelectedIndexChanged

        // error provider
        private ErrorProvider AttribServEP;

        /// <summary>
        /// Event handler for validating new attribute service instances
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribServTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult result;
            DisplayFormat format;
            String errorMsg = "Invalid Service Code";
            Object parsedObj;
            // The field supplies the byte type, so service codes above 0xFF are rejected as
            // out of range.
            result = this.mainForm.TryStrParse(this.AttribServTB.Text, this.parsedAttribServiceNum.GetType(), out format, out parsedObj);

            switch (result)
            {
                case ParseResult.EmptyString:
                    this.AttribServTB.BackColor = this.TBokColor;
                    this.AttribServEP.Clear();
                    this.AttribServAddBut.Enabled = false;
                    break;
                case ParseResult.Fail:
                    errorMsg = "Invalid Service Code - parse failed";
                    goto default;
                case ParseResult.InvalidDecimalChar:
                    errorMsg = "Invalid decimal character";
                    goto default;
                case ParseResult.InvalidHexChar:
                    errorMsg = "Invalid hexadecimal character";
                    goto default;
                case ParseResult.NoHexChars:
                    errorMsg = "A complete Service Code must be specified";
                    goto default;
                case ParseResult.NullArg:
                    errorMsg = "Invalid Service Code";
                    goto default;
                case ParseResult.OutOfRange:
                    errorMsg = "The selected Service Code is not within the allowed range";
                    goto default;
                case ParseResult.Success:
                    this.parsedAttribServiceNum = (byte)parsedObj;

                    // The duplicate check covers services from the base map as well as those added
                    // by this extension.
                    if (this.selectedAttrib.services.Contains(this.parsedAttribServiceNum))
                    {
                        this.AttribServTB.BackColor = this.TBerrorColor;
                        this.AttribServEP.SetError(this.AttribServTB, "The specified service code is already in the list");
                        this.AttribServAddBut.Enabled = false;
                    }
                    else
                    {
                        // service code is available for new assignment
                        this.AttribServTB.BackColor = this.TBokColor;
                        this.AttribServEP.Clear();
                        this.AttribServAddBut.Enabled = true;
                    }

                    break;
                default:
                    this.AttribServTB.BackColor = this.TBerrorColor;
                    this.AttribServEP.SetError(this.AttribServTB, errorMsg);
                    
                    this.AttribServAddBut.Enabled = false;
                    break;
            }
        } // AttribServTB_TextChanged

        /// <summary>
        /// Event handler for add new attribute service button click
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribServAddBut_Click(object sender, EventArgs e)
        {
            // Clearing the box raises TextChanged with an empty string. That branch disables Add
            // but leaves parsedAttribServiceNum untouched, so the service added below is still the
            // validated one.
            this.AttribServTB.Clear();
            // The service goes into both the working map attribute and the descriptor so the
            // display and the committed extension agree.
            this.selectedAttrib.services.Add(this.parsedAttribServiceNum);

            // For a new attribute the descriptor always exists, since it was created on add and
            // found on selection; null here only happens for a base attribute with no added
            // services yet.
            if (this.selectedAttribExt != null)
                this.selectedAttribExt.services.Add(this.parsedAttribServiceNum);
            else
            {
                // A first added service on a base attribute gets its own descriptor, recorded in
                // attribExts rather than newAttribs.
                this.selectedAttribExt = new EipObjectExtension.EipAttribExtDesc(this.selectedObj.num, this.selectedInst.num, this.selectedAttrib.num);
                this.selectedAttribExt.services.Add(this.parsedAttribServiceNum);
                this.ext.attribExts.Add(this.selectedAttribExt);
            }

            // sort
            this.selectedAttrib.Sort();

            // update list
            this.DisplayAttributeServices(this.selectedAttrib);

            // select new item in attribute service list
            for (int i = 0; i < this.selectedAttrib.services.Count; i++)
                if (this.selectedAttrib.services[i] == this.parsedAttribServiceNum)
                {
                    this.AttribServLB.SelectedIndex = i;
                    break;
                }

            this.ValidateAttribServiceLists();
        } // AttribServAddBut_Click

        /// <summary>
        /// Event handler for remove attribute service button click
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribServRemBut_Click(object sender, EventArgs e)
        {
            Int32 index = this.AttribServLB.SelectedIndex;
            // Removes the service from the descriptor; the working map copy is removed by index
            // further down.
            this.selectedAttribExt.services.Remove(this.selectedAttribServ);

            // A descriptor for a new attribute lives in newAttribs, not attribExts, so Remove
            // returns false and the empty descriptor is kept; ValidateAttribServiceLists below
            // then blocks commit until a service is added again. Only a descriptor for an existing
            // attribute is dropped when its last added service goes, and selectedAttribExt becomes
            // null so the next add creates a fresh one.
            if (this.selectedAttribExt.services.Count == 0 && this.ext.attribExts.Remove(this.selectedAttribExt))
                this.selectedAttribExt = null;

            // remove from selected instance/attrib (as object map working copy, not with new extensions)
            this.selectedAttrib.services.RemoveAt(this.AttribServLB.SelectedIndex);

            // update display
            this.DisplayAttributeServices(this.selectedAttrib);
            // Same selection rule: the previous entry, or the first when the top one was removed.
            index--;
            if (this.AttribServLB.Items.Count > 0)
            {
                // because we removed something from the list, index > -1
                if (index >= 0)
                    this.AttribServLB.SelectedIndex = index;
                else
                    this.AttribServLB.SelectedIndex = 0;
            }
            else
                this.AttribServRemBut.Enabled = false;

            this.ValidateAttribServiceLists();
        } // AttribServRemBut_Click

        /// <summary>
        /// Event handler for dialog commit button click.  Builds the new object
        /// extension and loads it into origExt
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void CommitBut_Click(object sender, EventArgs e)
        {
            // sorts key lists in object extension
            this.ext.SortContents();

            // load with the new extension
            this.origExt.LoadWith(this.ext);

            // close the form 
            this.Close();
        } // CommitBut_Click

        /// <summary>
        /// Event handler for dialog cancel button click.
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void CancelBut_Click(object sender, EventArgs e)
        {
            // CancelBut's DialogResult closes the form through FormClosing, which asks for
            // confirmation whenever the edited copy differs from the caller's extension.
        } // CancelBut_Click

        /// <summary>
        /// Event handler for clear extensions button click.
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void ClrExtsBut_Click(object sender, EventArgs e)
        {
            // Nothing to clear, so no prompt is shown.
            if (this.ext.IsEmpty())
                return;

            // Any answer but Yes leaves the extension unchanged.
            if (MessageBox.Show("Are you sure you want to clear all of the object extensions you've added?", 
                "Clear Object Extensions Warning", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            // disable parameter object
            this.ParamObjPassChkB.Checked = false;

            // clear lists
            this.ext.VSobjs.Clear();
            // The checkbox change just above routes through its CheckedChanged handler into
            // ext.paramObjEnabled.
            this.ext.attribExts.Clear();
            this.ext.instExts.Clear();
            this.ext.newAttribs.Clear();

            // clear map with extensions: the base map alone is loaded again
            this.objMapWorkingCopy = new EIPobjectMap(true, this.DLRenabled);
            this.AddExtensionsToObjectMap(this.ext);
            this.ValidateAttribServiceLists();

            // update UI with new lists
            this.DisplayVSclassList(this.ext.VSobjs);
            this.DisplayClasses(this.objMapWorkingCopy.GetClassList());

            // Selecting the first class refills the instance, service and attribute lists through
            // the selection handlers.
            if (this.ClassLB.Items.Count > 0)
                this.ClassLB.SelectedIndex = 0;
        } // ClrExtsBut_Click

        /// <summary>
        /// Event handler for form closing - warns if user is about to lose changes
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void EIPobjExtForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The comparison is between the edited copy and the caller's extension. A commit loads
            // ext into origExt before closing, so this check then sees the committed contents.
            // Under Mono, Commit's DialogResult closes the dialog before CommitBut_Click runs, so a
            // close with OK is a commit.
            if (this.DialogResult != DialogResult.OK && !this.ext.Equals(this.origExt))
            {
                if (MessageBox.Show("Changes to this extension will be lost. Continue?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    // Cancelling the close keeps the dialog open with all edits intact.
                    e.Cancel = true;
                    return;
                }
            }
        } // EIPobjExtForm_FormClosing

        // error provider
        private ErrorProvider EmptyAttribServiceListEP;

        /// <summary>
        /// Validates UI controls for new attributes with attribute service lists
        /// </summary>
        private void ValidateAttribServiceLists()
        {
            // Only attributes added by this extension must carry a service. A base attribute with
            // no added services still has its own services from the object map.
            foreach (EipObjectExtension.EipAttribExtDesc nAttrib in this.ext.newAttribs)
            {
                if (nAttrib.services.Count == 0)
                {
                    this.AttribServLB.BackColor = this.TBerrorColor;
                    this.EmptyAttribServiceListEP.SetIconAlignment(this.AttribServLB, ErrorIconAlignment.BottomRight);
                    this.EmptyAttribServiceListEP.SetError(this.AttribServLB,
                        String.Format("You must add at least one service to attribute {0} before commiting this extension", nAttrib.attribID));
                    // Commit stays disabled while any new attribute has no services. The return on
                    // the first hit means the message names the first such attribute found.
                    this.CommitBut.Enabled = false;
                    return;
                }
            }

            // Reached only when every new attribute has at least one service.
            this.AttribServLB.BackColor = this.TBokColor;
            this.EmptyAttribServiceListEP.Clear();
            this.CommitBut.Enabled = true;
        } // ValidateAttribServiceLists

        // SET STATUS BOX

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void ParamObjPassChkB_MouseEnter(object sender, EventArgs e)
        {
            // The status label doubles as hover help and is blanked again when the pointer leaves
            // the control.
            this.ErrorTipLabel.Text = "Check/uncheck to enable/disable Parameter Object pass-through";
        } // ParamObjPassChkB_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void ParamObjPassChkB_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // ParamObjPassChkB_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void VsObjectLB_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Vendor-specific object number list";
        } // VsObjectLB_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void VsObjectLB_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // VsObjectLB_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void VsObjectIdTB_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Enter a valid vendor-specific object number you would like to add to the vendor-specific objects list";
        } // VsObjectIdTB_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void VsObjectIdTB_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // VsObjectIdTB_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void VsObjAddBut_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Click to add your specified vendor-specific object number to the list";
        } // VsObjAddBut_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void VsObjAddBut_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // VsObjAddBut_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void VsObjRemoveBut_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Click to remove the selected vendor-specific object number from the list";
        } // VsObjRemoveBut_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void VsObjRemoveBut_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // VsObjRemoveBut_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void ClassLB_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Classes available for extension";
        } // ClassLB_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void ClassLB_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // ClassLB_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void InstanceLB_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Instances available for extension";
        } // InstanceLB_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void InstanceLB_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // InstanceLB_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void InstServLB_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Services associated with the selected class/instance";
        } // InstServLB_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void InstServLB_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // InstServLB_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void InstServTB_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Enter a valid new instance service number you would like to add to the instance services list";
        } // InstServTB_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void InstServTB_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // InstServTB_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void InstServAddBut_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Click to add your specified instance service to the selected instance";
        } // InstServAddBut_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void InstServAddBut_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // InstServAddBut_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void InstServRemBut_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Click to remove the selected instance service";
        } // InstServRemBut_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void InstServRemBut_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // InstServRemBut_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttributeLB_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Attributes associated with the selected class/instance";
        } // AttributeLB_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttributeLB_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // AttributeLB_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttributeTB_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Enter a valid new attribute number you would like to add to the selected class/instance";
        } // AttributeTB_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttributeTB_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // AttributeTB_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribAddBut_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Click to add your specified attribute to the selected instance";
        } // AttribAddBut_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribAddBut_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // AttribAddBut_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribRemBut_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Click to remove the selected attribute";
        } // AttribRemBut_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribRemBut_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // AttribRemBut_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribServLB_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Services associated with the selected attribute";
        } // AttribServLB_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribServLB_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // AttribServLB_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribServTB_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Enter a valid service code you would like to add to the selected attribute";
        } // AttribServTB_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribServTB_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // AttribServTB_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribServAddBut_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Click to add your specified service code to the selected attribute";
        } // AttribServAddBut_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribServAddBut_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // AttribServAddBut_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribServRemBut_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Click to remove the selected service code from the selected attribute";
        } // AttribServRemBut_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void AttribServRemBut_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // AttribServRemBut_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void ClrExtsBut_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Click to clear all of the object extensions you've added and start with the base object map";
        } // ClrExtsBut_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void ClrExtsBut_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // ClrExtsBut_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void CancelBut_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Click to cancel any changes you've made to this device extension";
        } // CancelBut_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void CancelBut_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // CancelBut_MouseLeave

        /// <summary>
        /// Event handler for enter control state - Update status window to let the user know what this control does
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void CommitBut_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Click to commit the changes you've made to this device extension to the database";
        } // CommitBut_MouseEnter

        /// <summary>
        /// Event handler for leave control state - Update status window to let the user know that there is no mode information for this control
        /// </summary>
        /// <param name="sender">Input, EventHandler default param</param>
        /// <param name="e">Input, EventHandler default param</param>
        private void CommitBut_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = String.Empty;
        } // CommitBut_MouseLeave

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ErrorTipLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.CancelBut = new System.Windows.Forms.Button();
            this.CommitBut = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ParamObjPassChkB = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.VsObjRemoveBut = new System.Windows.Forms.Button();
            this.VsObjAddBut = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.VsObjectLB = new System.Windows.Forms.ListBox();
            this.VsObjectIdTB = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.InstServLB = new System.Windows.Forms.ListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.InstServTB = new System.Windows.Forms.TextBox();
            this.InstServRemBut = new System.Windows.Forms.Button();
            this.InstServAddBut = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.AttribServLB = new System.Windows.Forms.ListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.AttributeLB = new System.Windows.Forms.ListBox();
            this.AttribAddBut = new System.Windows.Forms.Button();
            this.AttribServRemBut = new System.Windows.Forms.Button();
            this.AttributeTB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.AttribServAddBut = new System.Windows.Forms.Button();
            this.AttribRemBut = new System.Windows.Forms.Button();
            this.AttribServTB = new System.Windows.Forms.TextBox();
            this.InstanceLB = new System.Windows.Forms.ListBox();
            this.ClassLB = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ClrExtsBut = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ErrorTipLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 298);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(637, 22);
            this.statusStrip1.TabIndex = 67;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ErrorTipLabel
            // 
            this.ErrorTipLabel.Name = "ErrorTipLabel";
            this.ErrorTipLabel.Size = new System.Drawing.Size(16, 17);
            this.ErrorTipLabel.Text = "   ";
            // 
            // CancelBut
            // 
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(469, 269);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 4;
            this.CancelBut.Text = "Cancel";
            this.CancelBut.UseVisualStyleBackColor = true;
            this.CancelBut.Click += new System.EventHandler(this.CancelBut_Click);
            this.CancelBut.MouseLeave += new System.EventHandler(this.CancelBut_MouseLeave);
            this.CancelBut.MouseEnter += new System.EventHandler(this.CancelBut_MouseEnter);
            // 
            // CommitBut
            // 
            this.CommitBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CommitBut.Location = new System.Drawing.Point(550, 269);
            this.CommitBut.Name = "CommitBut";
            this.CommitBut.Size = new System.Drawing.Size(75, 23);
            this.CommitBut.TabIndex = 5;
            this.CommitBut.Text = "Commit";
            this.CommitBut.UseVisualStyleBackColor = true;
            this.CommitBut.Click += new System.EventHandler(this.CommitBut_Click);
            this.CommitBut.MouseLeave += new System.EventHandler(this.CommitBut_MouseLeave);
            this.CommitBut.MouseEnter += new System.EventHandler(this.CommitBut_MouseEnter);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ParamObjPassChkB);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(219, 44);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameter Object";
            // 
            // ParamObjPassChkB
            // 
            this.ParamObjPassChkB.AutoSize = true;
            this.ParamObjPassChkB.Location = new System.Drawing.Point(6, 19);
            this.ParamObjPassChkB.Name = "ParamObjPassChkB";
            this.ParamObjPassChkB.Size = new System.Drawing.Size(144, 17);
            this.ParamObjPassChkB.TabIndex = 0;
            this.ParamObjPassChkB.Text = "Enable Parameter Object";
            this.ParamObjPassChkB.UseVisualStyleBackColor = true;
            this.ParamObjPassChkB.CheckedChanged += new System.EventHandler(this.ParamObjPassChkB_CheckedChanged);
            this.ParamObjPassChkB.MouseEnter += new System.EventHandler(this.ParamObjPassChkB_MouseEnter);
            this.ParamObjPassChkB.MouseLeave += new System.EventHandler(this.ParamObjPassChkB_MouseLeave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.VsObjRemoveBut);
            this.groupBox2.Controls.Add(this.VsObjAddBut);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.VsObjectLB);
            this.groupBox2.Controls.Add(this.VsObjectIdTB);
            this.groupBox2.Location = new System.Drawing.Point(12, 62);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(219, 201);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Vendor-Specific Objects";
            // 
            // VsObjRemoveBut
            // 
            this.VsObjRemoveBut.Location = new System.Drawing.Point(147, 87);
            this.VsObjRemoveBut.Name = "VsObjRemoveBut";
            this.VsObjRemoveBut.Size = new System.Drawing.Size(66, 23);
            this.VsObjRemoveBut.TabIndex = 3;
            this.VsObjRemoveBut.Text = "Remove";
            this.VsObjRemoveBut.UseVisualStyleBackColor = true;
            this.VsObjRemoveBut.Click += new System.EventHandler(this.VsObjRemoveBut_Click);
            this.VsObjRemoveBut.MouseLeave += new System.EventHandler(this.VsObjRemoveBut_MouseLeave);
            this.VsObjRemoveBut.MouseEnter += new System.EventHandler(this.VsObjRemoveBut_MouseEnter);
            // 
            // VsObjAddBut
            // 
            this.VsObjAddBut.Location = new System.Drawing.Point(147, 58);
            this.VsObjAddBut.Name = "VsObjAddBut";
            this.VsObjAddBut.Size = new System.Drawing.Size(66, 23);
            this.VsObjAddBut.TabIndex = 2;
            this.VsObjAddBut.Text = "Add";
            this.VsObjAddBut.UseVisualStyleBackColor = true;
            this.VsObjAddBut.Click += new System.EventHandler(this.VsObjAddBut_Click);
            this.VsObjAddBut.MouseLeave += new System.EventHandler(this.VsObjAddBut_MouseLeave);
            this.VsObjAddBut.MouseEnter += new System.EventHandler(this.VsObjAddBut_MouseEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Vendor-Specific Object IDs";
            // 
            // VsObjectLB
            // 
            this.VsObjectLB.FormattingEnabled = true;
            this.VsObjectLB.Location = new System.Drawing.Point(6, 32);
            this.VsObjectLB.Name = "VsObjectLB";
            this.VsObjectLB.Size = new System.Drawing.Size(135, 160);
            this.VsObjectLB.TabIndex = 0;
            this.VsObjectLB.SelectedIndexChanged += new System.EventHandler(this.VsObjectLB_SelectedIndexChanged);
            this.VsObjectLB.MouseEnter += new System.EventHandler(this.VsObjectLB_MouseEnter);
            this.VsObjectLB.MouseLeave += new System.EventHandler(this.VsObjectLB_MouseLeave);
            // 
            // VsObjectIdTB
            // 
            this.VsObjectIdTB.Location = new System.Drawing.Point(147, 32);
            this.VsObjectIdTB.Name = "VsObjectIdTB";
            this.VsObjectIdTB.Size = new System.Drawing.Size(51, 20);
            this.VsObjectIdTB.TabIndex = 1;
            this.VsObjectIdTB.TextChanged += new System.EventHandler(this.VsObjectIdTB_TextChanged);
            this.VsObjectIdTB.MouseEnter += new System.EventHandler(this.VsObjectIdTB_MouseEnter);
            this.VsObjectIdTB.MouseLeave += new System.EventHandler(this.VsObjectIdTB_MouseLeave);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tabControl1);
            this.groupBox3.Controls.Add(this.InstanceLB);
            this.groupBox3.Controls.Add(this.ClassLB);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(237, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(388, 251);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "New Attributes and Services";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(111, 19);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(270, 223);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.InstServLB);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.InstServTB);
            this.tabPage1.Controls.Add(this.InstServRemBut);
            this.tabPage1.Controls.Add(this.InstServAddBut);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(262, 197);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Instance Services";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // InstServLB
            // 
            this.InstServLB.FormattingEnabled = true;
            this.InstServLB.Location = new System.Drawing.Point(6, 19);
            this.InstServLB.Name = "InstServLB";
            this.InstServLB.Size = new System.Drawing.Size(50, 173);
            this.InstServLB.TabIndex = 1;
            this.InstServLB.SelectedIndexChanged += new System.EventHandler(this.InstServLB_SelectedIndexChanged);
            this.InstServLB.MouseEnter += new System.EventHandler(this.InstServLB_MouseEnter);
            this.InstServLB.MouseLeave += new System.EventHandler(this.InstServLB_MouseLeave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Service";
            // 
            // InstServTB
            // 
            this.InstServTB.Location = new System.Drawing.Point(62, 19);
            this.InstServTB.Name = "InstServTB";
            this.InstServTB.Size = new System.Drawing.Size(51, 20);
            this.InstServTB.TabIndex = 2;
            this.InstServTB.TextChanged += new System.EventHandler(this.InstServTB_TextChanged);
            this.InstServTB.MouseEnter += new System.EventHandler(this.InstServTB_MouseEnter);
            this.InstServTB.MouseLeave += new System.EventHandler(this.InstServTB_MouseLeave);
            // 
            // InstServRemBut
            // 
            this.InstServRemBut.Location = new System.Drawing.Point(62, 74);
            this.InstServRemBut.Name = "InstServRemBut";
            this.InstServRemBut.Size = new System.Drawing.Size(66, 23);
            this.InstServRemBut.TabIndex = 4;
            this.InstServRemBut.Text = "Remove";
            this.InstServRemBut.UseVisualStyleBackColor = true;
            this.InstServRemBut.Click += new System.EventHandler(this.InstServRemBut_Click);
            this.InstServRemBut.MouseLeave += new System.EventHandler(this.InstServRemBut_MouseLeave);
            this.InstServRemBut.MouseEnter += new System.EventHandler(this.InstServRemBut_MouseEnter);
            // 
            // InstServAddBut
            // 
            this.InstServAddBut.Location = new System.Drawing.Point(62, 45);
            this.InstServAddBut.Name = "InstServAddBut";
            this.InstServAddBut.Size = new System.Drawing.Size(66, 23);
            this.InstServAddBut.TabIndex = 3;
            this.InstServAddBut.Text = "Add";
            this.InstServAddBut.UseVisualStyleBackColor = true;
            this.InstServAddBut.Click += new System.EventHandler(this.InstServAddBut_Click);
            this.InstServAddBut.MouseLeave += new System.EventHandler(this.InstServAddBut_MouseLeave);
            this.InstServAddBut.MouseEnter += new System.EventHandler(this.InstServAddBut_MouseEnter);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.AttribServLB);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.AttributeLB);
            this.tabPage2.Controls.Add(this.AttribAddBut);
            this.tabPage2.Controls.Add(this.AttribServRemBut);
            this.tabPage2.Controls.Add(this.AttributeTB);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.AttribServAddBut);
            this.tabPage2.Controls.Add(this.AttribRemBut);
            this.tabPage2.Controls.Add(this.AttribServTB);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(262, 197);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Instance Attributes and Services";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // AttribServLB
            // 
            this.AttribServLB.FormattingEnabled = true;
            this.AttribServLB.Location = new System.Drawing.Point(134, 19);
            this.AttribServLB.Name = "AttribServLB";
            this.AttribServLB.Size = new System.Drawing.Size(50, 173);
            this.AttribServLB.TabIndex = 4;
            this.AttribServLB.SelectedIndexChanged += new System.EventHandler(this.AttribServLB_SelectedIndexChanged);
            this.AttribServLB.MouseEnter += new System.EventHandler(this.AttribServLB_MouseEnter);
            this.AttribServLB.MouseLeave += new System.EventHandler(this.AttribServLB_MouseLeave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Attribute";
            // 
            // AttributeLB
            // 
            this.AttributeLB.FormattingEnabled = true;
            this.AttributeLB.Location = new System.Drawing.Point(6, 19);
            this.AttributeLB.Name = "AttributeLB";
            this.AttributeLB.Size = new System.Drawing.Size(50, 173);
            this.AttributeLB.TabIndex = 0;
            this.AttributeLB.SelectedIndexChanged += new System.EventHandler(this.AttributeLB_SelectedIndexChanged);
            this.AttributeLB.MouseEnter += new System.EventHandler(this.AttributeLB_MouseEnter);
            this.AttributeLB.MouseLeave += new System.EventHandler(this.AttributeLB_MouseLeave);
            // 
            // AttribAddBut
            // 
            this.AttribAddBut.Location = new System.Drawing.Point(62, 45);
            this.AttribAddBut.Name = "AttribAddBut";
            this.AttribAddBut.Size = new System.Drawing.Size(66, 23);
            this.AttribAddBut.TabIndex = 2;
            this.AttribAddBut.Text = "Add";
            this.AttribAddBut.UseVisualStyleBackColor = true;
            this.AttribAddBut.Click += new System.EventHandler(this.AttribAddBut_Click);
            this.AttribAddBut.MouseLeave += new System.EventHandler(this.AttribAddBut_MouseLeave);
            this.AttribAddBut.MouseEnter += new System.EventHandler(this.AttribAddBut_MouseEnter);
            // 
            // AttribServRemBut
            // 
            this.AttribServRemBut.Location = new System.Drawing.Point(190, 74);
            this.AttribServRemBut.Name = "AttribServRemBut";
            this.AttribServRemBut.Size = new System.Drawing.Size(66, 23);
            this.AttribServRemBut.TabIndex = 7;
            this.AttribServRemBut.Text = "Remove";
            this.AttribServRemBut.UseVisualStyleBackColor = true;
            this.AttribServRemBut.Click += new System.EventHandler(this.AttribServRemBut_Click);
            this.AttribServRemBut.MouseLeave += new System.EventHandler(this.AttribServRemBut_MouseLeave);
            this.AttribServRemBut.MouseEnter += new System.EventHandler(this.AttribServRemBut_MouseEnter);
            // 
            // AttributeTB
            // 
            this.AttributeTB.Location = new System.Drawing.Point(62, 19);
            this.AttributeTB.Name = "AttributeTB";
            this.AttributeTB.Size = new System.Drawing.Size(51, 20);
            this.AttributeTB.TabIndex = 1;
            this.AttributeTB.TextChanged += new System.EventHandler(this.AttributeTB_TextChanged);
            this.AttributeTB.MouseEnter += new System.EventHandler(this.AttributeTB_MouseEnter);
            this.AttributeTB.MouseLeave += new System.EventHandler(this.AttributeTB_MouseLeave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(131, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Service";
            // 
            // AttribServAddBut
            // 
            this.AttribServAddBut.Location = new System.Drawing.Point(190, 45);
            this.AttribServAddBut.Name = "AttribServAddBut";
            this.AttribServAddBut.Size = new System.Drawing.Size(66, 23);
            this.AttribServAddBut.TabIndex = 6;
            this.AttribServAddBut.Text = "Add";
            this.AttribServAddBut.UseVisualStyleBackColor = true;
            this.AttribServAddBut.Click += new System.EventHandler(this.AttribServAddBut_Click);
            this.AttribServAddBut.MouseLeave += new System.EventHandler(this.AttribServAddBut_MouseLeave);
            this.AttribServAddBut.MouseEnter += new System.EventHandler(this.AttribServAddBut_MouseEnter);
            // 
            // AttribRemBut
            // 
            this.AttribRemBut.Location = new System.Drawing.Point(62, 74);
            this.AttribRemBut.Name = "AttribRemBut";
            this.AttribRemBut.Size = new System.Drawing.Size(66, 23);
            this.AttribRemBut.TabIndex = 3;
            this.AttribRemBut.Text = "Remove";
            this.AttribRemBut.UseVisualStyleBackColor = true;
            this.AttribRemBut.Click += new System.EventHandler(this.AttribRemBut_Click);
            this.AttribRemBut.MouseLeave += new System.EventHandler(this.AttribRemBut_MouseLeave);
            this.AttribRemBut.MouseEnter += new System.EventHandler(this.AttribRemBut_MouseEnter);
            // 
            // AttribServTB
            // 
            this.AttribServTB.Location = new System.Drawing.Point(190, 19);
            this.AttribServTB.Name = "AttribServTB";
            this.AttribServTB.Size = new System.Drawing.Size(51, 20);
            this.AttribServTB.TabIndex = 5;
            this.AttribServTB.TextChanged += new System.EventHandler(this.AttribServTB_TextChanged);
            this.AttribServTB.MouseEnter += new System.EventHandler(this.AttribServTB_MouseEnter);
            this.AttribServTB.MouseLeave += new System.EventHandler(this.AttribServTB_MouseLeave);
            // 
            // InstanceLB
            // 
            this.InstanceLB.FormattingEnabled = true;
            this.InstanceLB.Location = new System.Drawing.Point(60, 32);
            this.InstanceLB.Name = "InstanceLB";
            this.InstanceLB.Size = new System.Drawing.Size(45, 212);
            this.InstanceLB.TabIndex = 1;
            this.InstanceLB.SelectedIndexChanged += new System.EventHandler(this.InstanceLB_SelectedIndexChanged);
            this.InstanceLB.MouseEnter += new System.EventHandler(this.InstanceLB_MouseEnter);
            this.InstanceLB.MouseLeave += new System.EventHandler(this.InstanceLB_MouseLeave);
            // 
            // ClassLB
            // 
            this.ClassLB.FormattingEnabled = true;
            this.ClassLB.Location = new System.Drawing.Point(9, 32);
            this.ClassLB.Name = "ClassLB";
            this.ClassLB.Size = new System.Drawing.Size(45, 212);
            this.ClassLB.TabIndex = 0;
            this.ClassLB.SelectedIndexChanged += new System.EventHandler(this.ClassLB_SelectedIndexChanged);
            this.ClassLB.MouseEnter += new System.EventHandler(this.ClassLB_MouseEnter);
            this.ClassLB.MouseLeave += new System.EventHandler(this.ClassLB_MouseLeave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(57, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Instance";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Class";
            // 
            // ClrExtsBut
            // 
            this.ClrExtsBut.Location = new System.Drawing.Point(12, 269);
            this.ClrExtsBut.Name = "ClrExtsBut";
            this.ClrExtsBut.Size = new System.Drawing.Size(104, 23);
            this.ClrExtsBut.TabIndex = 3;
            this.ClrExtsBut.Text = "Clear Extensions";
            this.ClrExtsBut.UseVisualStyleBackColor = true;
            this.ClrExtsBut.Click += new System.EventHandler(this.ClrExtsBut_Click);
            this.ClrExtsBut.MouseLeave += new System.EventHandler(this.ClrExtsBut_MouseLeave);
            this.ClrExtsBut.MouseEnter += new System.EventHandler(this.ClrExtsBut_MouseEnter);
            // 
            // EIPobjExtForm
            // 
            this.AcceptButton = this.CommitBut;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(637, 320);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ClrExtsBut);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.CommitBut);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EIPobjExtForm";
            this.ShowInTaskbar = false;
            this.Text = "EIPobjExtForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EIPobjExtForm_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private StatusStrip statusStrip1;
        private ToolStripStatusLabel ErrorTipLabel;
        private Button CancelBut;
        private Button CommitBut;
        private GroupBox groupBox1;
        private CheckBox ParamObjPassChkB;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label label1;
        private ListBox VsObjectLB;
        private TextBox VsObjectIdTB;
        private Button VsObjAddBut;
        private ListBox ClassLB;
        private Label label3;
        private ListBox InstanceLB;
        private Label label4;
        private Label label7;
        private ListBox AttributeLB;
        private Label label5;
        private Button InstServAddBut;
        private TextBox InstServTB;
        private Button InstServRemBut;
        private Button AttribServRemBut;
        private Label label6;
        private TextBox AttribServTB;
        private Button AttribRemBut;
        private Button AttribServAddBut;
        private TextBox AttributeTB;
        private Button AttribAddBut;
        private ListBox AttribServLB;
        private ListBox InstServLB;
        private Button VsObjRemoveBut;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button ClrExtsBut;

        #endregion
    }
}
