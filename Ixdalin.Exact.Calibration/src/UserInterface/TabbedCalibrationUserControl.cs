/*
 * Builds a tabbed editor for calibration parameters and owner-draws its tab headers from values
 * read through a CalibrationLib instance. LoadSettings and LoadSettingsForGeneric first rebuild
 * the UI, with one tab page and logo panel for each parameter group that has parameters and one
 * BaseParameterUserControl for each parameter. They then push each parameter into the control
 * whose current parameter has the same runtime type. Each header is drawn in three passes: a
 * background colored from activation and rotation-direction values, text in black or red from
 * ParameterNameValue, and a black outline on the selected header. Access-level changes show, hide,
 * enable and disable controls and rebuild tab membership, while DisableUI and EnableUI save and
 * restore enabled states in a static dictionary. Call SetDrawableMode before headers are drawn.
 * Its static flags are shared by every instance and decide which loosening headers are painted.
 */
namespace Ixdalin.Exact.Calibration.UserInterface
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Ixdalin.Exact.Calibration.Parameter.Base.UserControls;
    using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.FinalTighteningStep;
    using Ixdalin.Exact.DiagnosticHandler.Services.Message;
    using Ixdalin.Exact.DiagnosticHandler.Services.Responses;
    using Ixdalin.Exact.DiagnosticHandler.Services.Responses.RDBI;
    using Ixdalin.Exact.Calibration.Parameter.Base;
    using Ixdalin.Exact.Calibration.Parameter.Identification;
    using Ixdalin.Exact.Calibration.Parameter.Maintenance;
    using Ixdalin.Exact.Calibration.Parameter.General;
    using Ixdalin.Exact.DiagnosticHandler.Services;
    using Ixdalin.Exact.Tools.ToolSettings;
    using Ixdalin.Exact.UserInterface.UserControls;


    public partial class TabbedCalibrationUserControl : UserControl
    {
        private CalibrationParametersExact12 GenericParameters;
       
        /// <summary>
        /// One instance per control. Every background and text decision in the DrawItem handler
        /// queries it, so each header repaint calls into it several times.
        /// </summary>
        public CalibrationLib calibrationLib = new CalibrationLib();
        public BaseCalibrationParameter CurrentParameter { get; private set; }
        public object g { get; private set; }
        /// <summary>
        /// Static, so it is shared by every instance. SetTabHeader writes BaseResponse.datavalue
        /// here only when that value is greater than zero, so a zero or negative response leaves
        /// the last positive value in place.
        /// </summary>
        public static int sam;
        private CalibrationParametersBase _Parameters;
        /// <summary>
        /// Holds one entry per parameter across all tabs, in group order.
        /// AddParameterControlsToControl fills it and Cleanup empties it. Lookups by exact runtime
        /// type of CurrentParameter return the first match only.
        /// </summary>
        private List<BaseParameterUserControl> userControls = new List<BaseParameterUserControl>();
        /// <summary>
        /// Maps each built tab page to the panel inside it. Pages stay here while the access-level
        /// handler has removed them from the tab control, which is how they can be inserted again
        /// later. Cleanup disposes and clears both sides.
        /// </summary>
        private Dictionary<TabPage, PanelWithIxdalinLogo> tabPagePanelLink = new Dictionary<TabPage, PanelWithIxdalinLogo>();
        private Dictionary<TabPage, Color> TabColors = new Dictionary<TabPage, Color>();
        /// <summary>
        /// These three flags are static and shared by all instances. SetDrawableMode sets exactly
        /// one of them to true. Before it is first called, all three are false, so the exact12-only
        /// and 4-step-only header blocks are skipped and the non-4-step Loosening Scheme text check
        /// runs.
        /// </summary>
        public static bool exact12Interface = false;
        public static bool exactIon6StepsInterface = false;
        public static bool exactIon4StepsInterface = false;
        /// <summary>
        /// Keyed by the parameter's ToString, with the value from bool.ToString, so "True" or
        /// "False". Because the dictionary is static, two controls in different instances whose
        /// parameters share a name write to the same entry.
        /// </summary>
        public static Dictionary<string, string> EnableParameterList = new Dictionary<string, string>();
        /// <summary>
        /// Both names start empty. The value-changed handler treats "both empty" as the first
        /// change and takes a separate branch for it.
        /// </summary>
        public string CurrentParameterName = string.Empty;
        public string PreviousParameterName = string.Empty;
        System.Threading.Thread _thread1;
        public TabbedCalibrationUserControl()
        {
            this.InitializeComponent();
            // The static event keeps a reference to this instance for as long as the subscription
            // lasts. The handler reshapes userControls and tab pages, so it does nothing useful
            // until LoadSettings has built them.
            ParameterAccessLevelHandler.AccessLevelChanged += this.ParameterAccessLevelHandler_AccessLevelChanged;
            
            //Add tab header draw 
            this.tabControlParameters.DrawItem +=this.tabControlParameters_DrawItem;
            // OwnerDrawFixed is what makes the TabControl raise DrawItem for each header. Without
            // it, none of the coloring, red text or selection outline below is drawn.
            this.tabControlParameters.DrawMode = TabDrawMode.OwnerDrawFixed;
            
        }
        /// <summary>
        /// Finds the first control whose parameter is exactly ParamFtsMotorSpeed (a subclass would
        /// not match, since GetType is compared). It sets the physical value to the parameter's
        /// physical maximum and hands the parameter back to the control. It does nothing before
        /// LoadSettings has run, or when no group holds that parameter.
        /// </summary>
        public void SetFtsMotorSpeedToMax()
            {
                var param = userControls.Find(x => x.CurrentParameter.GetType() == typeof(ParamFtsMotorSpeed));
                if (param != null)
                {
                    // The type check above makes this cast succeed whenever param is found, so
                    // paramFtsMotorSpeed is not null here.
                    var paramFtsMotorSpeed = param.CurrentParameter as ParamFtsMotorSpeed;
                    paramFtsMotorSpeed.PhysicalValue = paramFtsMotorSpeed.PhysicalMaximum;
                    param.UpdateParameter(paramFtsMotorSpeed);
                }
            }
     /// <summary>
     /// Holds SelectedTab.ToString(), which for a TabPage has the form "TabPage: {text}". The
     /// outline pass in DrawItem compares against it, and DrawItem and the Selected handler both
     /// overwrite it.
     /// </summary>
     public string TagPageName = string.Empty;
        /// <summary>
        /// Windows Forms calls this once per header on each repaint, with e.Index naming the page.
        /// Pages are recognized by comparing TabPage.ToString(), which yields "TabPage: {" + Text +
        /// "}", against fixed localized spellings, so a header renamed by even one space matches
        /// nothing and gets the default black text. Any exception inside the try stops the
        /// remaining passes and goes to the catch, which redraws the header text in red.
        /// </summary>
        private void tabControlParameters_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            SolidBrush ts = new SolidBrush(Color.AntiqueWhite);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            // This line sits outside the try, so an index that is not in TabPages throws out of
            // the handler instead of reaching the red-text catch.
            TabPage t = this.tabControlParameters.TabPages[e.Index];
            // The text box is widened by 7 pixels on each side and moved 4 down, with height plus
            // 4. Example: bounds (100, 2, 80, 20) give (93, 6, 94, 24). With centered alignment,
            // the text is still centered on the header's middle.
            RectangleF rf = new RectangleF(e.Bounds.X - 7, e.Bounds.Y + 4, e.Bounds.Width + 14, e.Bounds.Height + 4);
            try
            {
                // The index is kept so the outline pass can ask GetTabRect for this header's
                // rectangle.
                int sdk = e.Index;
                Console.WriteLine("==========Inside tabControlParameters_DrawItem Selected tab name================ "+ TagPageName);
            Console.WriteLine(" selected index "+ e.Index.ToString() + " Index Name:" + tabControlParameters.TabPages[e.Index].ToString());
            Console.WriteLine("ParameterGroupName:: "+ tabControlParameters.Font?.ToString());
            // SelectedTab.ToString() throws NullReferenceException when no tab is selected, and
            // that sends this header to the catch block with red text.
            Console.WriteLine("Tab page name :" + tabControlParameters.SelectedTab.ToString() +"Index value:" + tabControlParameters.TabPages[e.Index]?.ToString());

                // First pass: once a block paints the background, later blocks skip this header,
                // so it gets at most one colored fill. tabTextPainted does the same job for the
                // second, text pass.
                bool tabHeaderPainted = false;
                bool tabTextPainted = false;

                // Each first-pass block reads the activation value before comparing the header
                // text. A header that matches no block therefore still triggers every one of these
                // calibrationLib reads, and an exception from any of them goes to the catch block.
                if (!tabHeaderPainted && this.calibrationLib.GetActivationValue("ImsActivation") == 1)
                {
                    if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Generic Step 1}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Stufe 1}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etapa 1}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {一般步骤1}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etape générique 1}")
                    {
                        // A rotation-direction value of 1 gives an orange header. Any other value,
                        // including 0 or an error code returned as a number, gives sky blue. The
                        // black text is drawn on top in both cases.
                        if (calibrationLib.GetRotationDirectionValue("ImsRotationDirection") == 1)
                        {
                            e.Graphics.FillRectangle(Brushes.Orange, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(Brushes.SkyBlue, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        tabHeaderPainted = true;
                    }
                }
                // Same pattern as the step-1 block, for step 2, using the Fbs activation and
                // rotation-direction keys.
                if (!tabHeaderPainted && this.calibrationLib.GetActivationValue("FbsActivation") == 1)
                {
                    if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Generic Step 2}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Stufe 2}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etapa 2}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {一般步骤2}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etape générique 2}")
                    {
                        if (calibrationLib.GetRotationDirectionValue("FbsRotationDirection") == 1)
                        {
                            e.Graphics.FillRectangle(Brushes.Orange, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(Brushes.SkyBlue, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        tabHeaderPainted = true;
                    }
                }
                // Step 3 uses the Fts keys. SetFtsMotorSpeedToMax acts on a parameter of the same
                // family, but the two share no state here.
                if (!tabHeaderPainted && this.calibrationLib.GetActivationValue("FtsActivation") == 1)
                {
                    if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Generic Step 3}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Stufe 3}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etapa 3}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {一般步骤3}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etape générique 3}")
                    {
                        if (calibrationLib.GetRotationDirectionValue("FtsRotationDirection") == 1)
                        {
                            e.Graphics.FillRectangle(Brushes.Orange, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(Brushes.SkyBlue, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        tabHeaderPainted = true;
                    }
                }
                // Step 4 uses the Us keys. The 4-step Loosening Phase block further down reads the
                // same keys.
                if (!tabHeaderPainted && calibrationLib.GetActivationValue("UsActivation") == 1)
                {
                    if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Generic Step 4}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Stufe 4}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etapa 4}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {一般步骤4}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etape générique 4}")
                    {
                        if (calibrationLib.GetRotationDirectionValue("UsRotationDirection") == 1)
                        {
                            e.Graphics.FillRectangle(Brushes.Orange, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(Brushes.SkyBlue, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        tabHeaderPainted = true;
                    }
                }
                // Step 5 reads the G4 keys, so the step number and the key number differ by one.
                // Example: a "Generic Step 5" header is orange only when G4RotationDirection
                // returns 1.
                if (!tabHeaderPainted && calibrationLib.GetActivationValue("G4Activation") == 1)
                {
                    if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Generic Step 5}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Stufe 5}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etapa 5}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {一般步骤5}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etape générique 5}")
                    {
                        if (calibrationLib.GetRotationDirectionValue("G4RotationDirection") == 1)
                        {
                            e.Graphics.FillRectangle(Brushes.Orange, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(Brushes.SkyBlue, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        tabHeaderPainted = true;
                    }
                }


                // Step 6 reads the G5 keys, following the same one-off numbering as step 5.
                if (!tabHeaderPainted && calibrationLib.GetActivationValue("G5Activation") == 1)
                {
                    if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Generic Step 6}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Stufe 6}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etapa 6}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {一般步骤6}" ||
                         tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etape générique 6}")
                    {
                        if (calibrationLib.GetRotationDirectionValue("G5RotationDirection") == 1)
                        {
                            e.Graphics.FillRectangle(Brushes.Orange, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(Brushes.SkyBlue, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        tabHeaderPainted = true;
                    }
                }

                // Loosening Scheme is colored only in the exact12 mode with LsActivation equal to
                // 1. It is always sky blue, because no rotation direction is read for it.
                if (!tabHeaderPainted && exact12Interface && (this.calibrationLib.GetActivationValue("LsActivation") == 1))
                {
                    if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Loosening Scheme}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Einstellung Lösen}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Stratégie de dévissage}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {松螺丝设置 ？}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etapa de desatornillado}" 
                    )
                    {
                        e.Graphics.FillRectangle(Brushes.SkyBlue, e.Bounds);
                        g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        tabHeaderPainted = true;
                    }
                }
                // Thread In Phase reuses the Ims keys of Generic Step 1, so in interfaces that
                // show either header, both follow the same activation and direction.
                if (!tabHeaderPainted && this.calibrationLib.GetActivationValue("ImsActivation") == 1)
                {
                    if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Thread In Phase}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Einfädelstufe}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Fase de embocadura}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {线程同相}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Embectage}")
                    {
                        if (calibrationLib.GetRotationDirectionValue("ImsRotationDirection") == 1)
                        {
                            e.Graphics.FillRectangle(Brushes.Orange, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(Brushes.SkyBlue, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        tabHeaderPainted = true;
                    }
                }
                // Screwing Phase reuses the Fbs keys of Generic Step 2.
                if (!tabHeaderPainted && this.calibrationLib.GetActivationValue("FbsActivation") == 1)
                {
                    if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Screwing Phase}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Schnelle Eindrehstufe}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Fase de aproximación}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {拧紧阶段}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Phase d'approche}")
                    {
                        if (calibrationLib.GetRotationDirectionValue("FbsRotationDirection") == 1)
                        {
                            e.Graphics.FillRectangle(Brushes.Orange, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(Brushes.SkyBlue, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        tabHeaderPainted = true;
                    }
                }
                // Only in the 4-step mode. The spelling "松螺丝设置 ？" appears in both this list and
                // the Loosening Scheme list, so the interface flag decides which block colors a
                // header with that text.
                if (!tabHeaderPainted && exactIon4StepsInterface && (this.calibrationLib.GetActivationValue("UsActivation") == 1))
                {
                    if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Loosening Phase}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Lösestufe}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Fase de desatornillado}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {松螺丝设置 ？}" ||
                        tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etape de dévissage}"
                    )
                    {
                        if (calibrationLib.GetRotationDirectionValue("UsRotationDirection") == 1)
                        {
                            e.Graphics.FillRectangle(Brushes.Orange, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(Brushes.SkyBlue, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                        }
                        tabHeaderPainted = true;
                    }
                }
                // A header that no block colored gets a transparent fill, which leaves the
                // existing pixels unchanged, and black text.
                if (!tabHeaderPainted)
                {
                    e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                    g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                }

                // Second pass: it runs whether or not the first pass painted, so colored headers
                // get their text drawn a second time in the same rectangle. Black means
                // ParameterNameValue returned 1; any other value gives red, drawn over the earlier
                // black text.
                if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Identification Data}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Identifikationsdaten}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Données d'identification}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {识别数据}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Información de identificación}")
                {
                    try
                    {
                        // The key is a fixed group name, not the header text, so all five
                        // spellings above read the same value.
                        int actualValue = calibrationLib.ParameterNameValue("Identification");
                        if (actualValue == 1)
                        {
                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                            Console.WriteLine("I am inside this breakpoint");
                        }
                        else
                        {
                            Console.WriteLine("Outside this breakpoint");
                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is handled inside this group's check. The header pass
                        // result is kept, and the later text checks and outline checks still run
                        // for this header. It is printed, as a message box here would repaint the
                        // headers and open the next box.
                        Console.WriteLine("Exception:: "+ ex.ToString());
                    }
                    // Set even when the read threw, so the default black text at the end of this
                    // pass is not drawn for this header.
                    tabTextPainted = true;
                }
                // Both "Maintenance " with a trailing space and "Maintenance" without one are
                // accepted, because the comparison is exact.
                if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Maintenance }" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Instandhaltung}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Maintenance}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {维护}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Mantenimiento}")
                {
                    try
                    {
                        int actualValue = calibrationLib.ParameterNameValue("Maintenance");
                        if (actualValue == 1)
                        {
                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                            Console.WriteLine("I am inside this breakpoint");
                        }
                        else
                        {
                            Console.WriteLine("Outside this breakpoint");
                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception:: " + ex.ToString());
                    }
                    tabTextPainted = true;
                }
                // Only three spellings are listed for Service, so a header text outside these
                // three falls through to the default black text.
                if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Service}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {服务}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Servicio}")
                {
                    try
                    {
                        int actualValue = calibrationLib.ParameterNameValue("Service");
                        if (actualValue == 1)
                        {
                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                            Console.WriteLine("I am inside this breakpoint");
                        }
                        else
                        {
                            Console.WriteLine("Outside this breakpoint");
                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception:: " + ex.ToString());
                    }
                    tabTextPainted = true;
                }
                // General has four accepted spellings. Any other header text reaches the default
                // black text unless a later block matches it.
                if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {General}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Allgemein}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {通用}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Général}")
                {
                    try
                    {
                        int actualValue = calibrationLib.ParameterNameValue("General");
                        if (actualValue == 1)
                        {
                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                            Console.WriteLine("I am inside this breakpoint");
                        }
                        else
                        {
                            Console.WriteLine("Outside this breakpoint");
                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception:: " + ex.ToString());
                    }
                    tabTextPainted = true;
                }
                // The Loosening Scheme text check runs in every mode except the 4-step one,
                // including before SetDrawableMode is first called, when all flags are false.
                if (!exactIon4StepsInterface)
                {
                    if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Loosening Scheme}" ||
                                    tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Einstellung Lösen}" ||
                                    tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {松螺丝设置 ？}" ||
                                    tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Stratégie de dévissage}" ||
                                    tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etapa de desatornillado}")
                    {
                        try
                        {
                            int actualValue = calibrationLib.ParameterNameValue("Loosening");
                            if (actualValue == 1)
                            {
                                e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                                g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                                Console.WriteLine("I am inside this breakpoint");
                            }
                            else
                            {
                                Console.WriteLine("Outside this breakpoint");
                                e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                                g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("Exception:: " + ex.ToString());
                        }
                        tabTextPainted = true;
                    }
                }
                // From here on, most text blocks skip the transparent fill before drawing, so the
                // first-pass orange or sky-blue background stays under the new text. The
                // transparent fills elsewhere add nothing visible either.
                if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Tightening Phase}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Endanzug}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Fase de atornillado}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Phase de serrage}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {收紧阶段}")
                {
                    try
                    {
                        int actualValue = calibrationLib.ParameterNameValue("Tightening");
                        if (actualValue == 1)
                        {
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                            Console.WriteLine("I am inside this breakpoint");
                        }
                        else
                        {
                            Console.WriteLine("Outside this breakpoint");
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception:: " + ex.ToString());
                    }
                    tabTextPainted = true;
                }
                if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Thread In Phase}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Einfädelstufe}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Fase de embocadura}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {线程同相}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Embectage}")
                {
                    try
                    {
                        // Thread In Phase reads the "Thread" key. Its background comes from the
                        // Ims keys in the first pass, so color and text come from separate values.
                        int actualValue = calibrationLib.ParameterNameValue("Thread");
                        if (actualValue == 1)
                        {
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                            Console.WriteLine("I am inside this breakpoint");
                        }
                        else
                        {
                            Console.WriteLine("Outside this breakpoint");
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception:: " + ex.ToString());
                    }
                    tabTextPainted = true;
                }
                if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Screwing Phase}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Schnelle Eindrehstufe}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Fase de aproximación}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {拧紧阶段}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Phase d'approche}")
                {
                    try
                    {
                        // Screwing Phase reads the "Screwing" key, while its background in the
                        // first pass came from the Fbs keys.
                        int actualValue = calibrationLib.ParameterNameValue("Screwing");
                        if (actualValue == 1)
                        {
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                            Console.WriteLine("I am inside this breakpoint");
                        }
                        else
                        {
                            Console.WriteLine("Outside this breakpoint");
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception:: " + ex.ToString());
                    }
                    tabTextPainted = true;
                }
                // Only in the 4-step mode. The key "LooseningPhase" differs from the "Loosening"
                // key read by the Loosening Scheme block, so the two headers can show different
                // text colors.
                if (exactIon4StepsInterface)
                {
                    if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Loosening Phase}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Lösestufe}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Fase de desatornillado}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {松螺丝设置 ？}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etape de dévissage}" )
                    {
                        try
                        {
                            int actualValue = calibrationLib.ParameterNameValue("LooseningPhase");
                            if (actualValue == 1)
                            {
                                g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                                Console.WriteLine("I am inside this breakpoint");
                            }
                            else
                            {
                                Console.WriteLine("Outside this breakpoint");
                                g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
                            }
                        }
                        catch (Exception ex){ Console.WriteLine("Exception:: " + ex.ToString()); }
                        tabTextPainted = true;
                    }
                }
                // Step n reads key "Generic" + n. Example: a header reading "Stufe 3" matches the
                // block below that reads "Generic3", and it turns red when that call returns
                // anything but 1.
                if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Generic Step 1}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Stufe 1}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {一般步骤1}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etapa 1}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etape générique 1}")
                {
                    try
                    {
                        int actualValue = calibrationLib.ParameterNameValue("Generic1");
                        if (actualValue == 1)
                        {
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                            Console.WriteLine("I am inside this breakpoint");
                        }
                        else
                        {
                            Console.WriteLine("Outside this breakpoint");
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception:: " + ex.ToString());
                    }
                    tabTextPainted = true;
                }
                if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Generic Step 2}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Stufe 2}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {一般步骤2}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etapa 2}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etape générique 2}")
                {
                    try
                    {
                        int actualValue = calibrationLib.ParameterNameValue("Generic2");
                        if (actualValue == 1)
                        {
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                            Console.WriteLine("I am inside this breakpoint");
                        }
                        else
                        {
                            Console.WriteLine("Outside this breakpoint");
                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception:: " + ex.ToString());
                    }
                    tabTextPainted = true;
                }
                if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Generic Step 3}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Stufe 3}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {一般步骤3}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etapa 3}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etape générique 3}")
                {
                    try
                    {
                        int actualValue = calibrationLib.ParameterNameValue("Generic3");
                        if (actualValue == 1)
                        {
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                            Console.WriteLine("I am inside this breakpoint");
                        }
                        else
                        {
                            Console.WriteLine("Outside this breakpoint");
                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception:: " + ex.ToString());
                    }
                    tabTextPainted = true;
                }
                if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Generic Step 4}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Stufe 4}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {一般步骤4}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etapa 4}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etape générique 4}")
                {
                    try
                    {
                        int actualValue = calibrationLib.ParameterNameValue("Generic4");
                        if (actualValue == 1)
                        {

                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                            Console.WriteLine("I am inside this breakpoint");
                        }
                        else
                        {
                            Console.WriteLine("Outside this breakpoint");
                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception:: " + ex.ToString());
                    }
                    tabTextPainted = true;
                }
                if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Generic Step 5}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Stufe 5}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {一般步骤5}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etapa 5}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etape générique 5}")
                {
                    try
                    {
                        int actualValue = calibrationLib.ParameterNameValue("Generic5");
                        if (actualValue == 1)
                        {
                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                            Console.WriteLine("I am inside this breakpoint");
                        }
                        else
                        {
                            Console.WriteLine("Outside this breakpoint");
                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception:: " + ex.ToString());
                    }
                    tabTextPainted = true;
                }
                if (tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Generic Step 6}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Stufe 6}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {一般步骤6}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etapa 6}" ||
                                tabControlParameters.TabPages[e.Index].ToString() == "TabPage: {Etape générique 6}")
                {
                    try
                    {
                        int actualValue = calibrationLib.ParameterNameValue("Generic6");
                        if (actualValue == 1)
                        {
                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                            Console.WriteLine("I am inside this breakpoint");
                        }
                        else
                        {
                            Console.WriteLine("Outside this breakpoint");
                            e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                            g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception:: " + ex.ToString());
                    }
                    tabTextPainted = true;
                }
                // Default for headers that no text block matched: black text over whatever
                // background the first pass left.
                if (!tabTextPainted)
                {
                    e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                    g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Black), rf, sf);
                }

                // Third pass: the selected tab is re-read on every header draw. Each group below
                // outlines the header only when both the selected page and the header being drawn
                // belong to that group. Example: with "General" selected, drawing "General"
                // matches and gets a rectangle, while drawing "Service" fails the Service group's
                // selected check and the General group's text check.
                TagPageName = this.tabControlParameters.SelectedTab.ToString();
                if (this.TagPageName == "TabPage: {Identification Data}" ||
                                this.TagPageName == "TabPage: {Identifikationsdaten}" ||
                                this.TagPageName == "TabPage: {Données d'identification}" ||
                                this.TagPageName == "TabPage: {Información de identificación}" ||
                                this.TagPageName == "TabPage: {识别数据}")
                {
                    if (t.Text == "Identification Data" ||
                                t.Text == "Identifikationsdaten" ||
                                t.Text == "Données d'identification" ||
                                t.Text == "Información de identificación" ||
                                t.Text == "识别数据")
                    {
                        // GetTabRect gives the header's rectangle at this index, and a 1-pixel
                        // black pen traces its border. The Pen is created for each outline.
                        Rectangle vc = tabControlParameters.GetTabRect(sdk);
                        e.Graphics.DrawRectangle(new Pen(Color.Black), vc);
                    }
                }
                if (this.TagPageName == "TabPage: {Maintenance }" ||
                               this.TagPageName == "TabPage: {Instandhaltung}" ||
                               this.TagPageName == "TabPage: {Maintenance}" ||
                               this.TagPageName == "TabPage: {Mantenimiento}" ||
                               this.TagPageName == "TabPage: {维护}")
                {
                    // As in the text pass, both Maintenance spellings, with and without the
                    // trailing space, are accepted here too.
                    if (t.Text == "Maintenance " ||
                                t.Text == "Instandhaltung" ||
                                t.Text == "Maintenance" ||
                                t.Text == "Mantenimiento" ||
                                t.Text == "维护")
                    {
                        Rectangle vc = tabControlParameters.GetTabRect(sdk);
                        e.Graphics.DrawRectangle(new Pen(Color.Black), vc);
                        Console.WriteLine("===Value of tp.text====" + t.Text);
                    }

                }
                if (this.TagPageName == "TabPage: {Service}" ||
                                this.TagPageName == "TabPage: {Servicio}" ||
                                this.TagPageName == "TabPage: {服务}")
                {
                    if (t.Text == "Service" ||
                                t.Text == "Servicio" ||
                                t.Text == "服务")
                    {
                        Rectangle vc = tabControlParameters.GetTabRect(sdk);
                        e.Graphics.DrawRectangle(new Pen(Color.Black), vc);
                    }
                }
                if (this.TagPageName == "TabPage: {General}" ||
                                this.TagPageName == "TabPage: {Allgemein}" ||
                                this.TagPageName == "TabPage: {Général}" ||
                                this.TagPageName == "TabPage: {通用}")
                {
                    if (t.Text == "General" ||
                                t.Text == "Allgemein" ||
                                t.Text == "Général" ||
                                t.Text == "通用")
                    {
                        Rectangle vc = tabControlParameters.GetTabRect(sdk);
                        e.Graphics.DrawRectangle(new Pen(Color.Black), vc);
                    }
                }
                // Each generic step group matches only its own number in both checks, so selecting
                // step 1 never outlines the header of step 2.
                if (this.TagPageName == "TabPage: {Generic Step 1}" ||
                                this.TagPageName == "TabPage: {Stufe 1}" ||
                                this.TagPageName == "TabPage: {一般步骤1}" ||
                                this.TagPageName == "TabPage: {Etapa 1}" ||
                                this.TagPageName == "TabPage: {Etape générique 1}")
                {
                    if (t.Text == "Generic Step 1" ||
                                t.Text == "Stufe 1" ||
                                t.Text == "一般步骤1" ||
                                t.Text == "Etapa 1" ||
                                t.Text == "Etape générique 1")
                    {
                        Rectangle vc = tabControlParameters.GetTabRect(sdk);
                        e.Graphics.DrawRectangle(new Pen(Color.Black), vc);
                    }
                }
                if (this.TagPageName == "TabPage: {Generic Step 2}" ||
                                this.TagPageName == "TabPage: {Stufe 2}" ||
                                this.TagPageName == "TabPage: {Etapa 2}" ||
                                this.TagPageName == "TabPage: {Etape générique 2}" ||
                                this.TagPageName == "TabPage: {一般步骤2}")
                {
                    if (t.Text == "Generic Step 2" ||
                                t.Text == "Stufe 2" ||
                                t.Text == "Etapa 2" ||
                                t.Text == "Etape générique 2" ||
                                t.Text == "一般步骤2")
                    {
                        Rectangle vc = tabControlParameters.GetTabRect(sdk);
                        e.Graphics.DrawRectangle(new Pen(Color.Black), vc);
                    }
                }
                if (this.TagPageName == "TabPage: {Generic Step 3}" ||
                                this.TagPageName == "TabPage: {Stufe 3}" ||
                                this.TagPageName == "TabPage: {Etapa 3}" ||
                                this.TagPageName == "TabPage: {Etape générique 3}" ||
                                this.TagPageName == "TabPage: {一般步骤3}")
                {
                    if (t.Text == "Generic Step 3" ||
                                t.Text == "Stufe 3" ||
                                t.Text == "Etapa 3" ||
                                t.Text == "Etape générique 3" ||
                                t.Text == "一般步骤3")
                    {
                        Rectangle vc = tabControlParameters.GetTabRect(sdk);
                        e.Graphics.DrawRectangle(new Pen(Color.Black), vc);
                    }
                }
                if (this.TagPageName == "TabPage: {Generic Step 4}" ||
                                this.TagPageName == "TabPage: {Stufe 4}" ||
                                this.TagPageName == "TabPage: {Etapa 4}" ||
                                this.TagPageName == "TabPage: {Etape générique 4}" ||
                                this.TagPageName == "TabPage: {一般步骤4}")
                {
                    if (t.Text == "Generic Step 4" ||
                                t.Text == "Stufe 4" ||
                                t.Text == "Etapa 4" ||
                                t.Text == "Etape générique 4" ||
                                t.Text == "一般步骤4")
                    {
                        Rectangle vc = tabControlParameters.GetTabRect(sdk);
                        e.Graphics.DrawRectangle(new Pen(Color.Black), vc);
                    }
                }
                if (this.TagPageName == "TabPage: {Generic Step 5}" ||
                                this.TagPageName == "TabPage: {Stufe 5}" ||
                                this.TagPageName == "TabPage: {Etapa 5}" ||
                                this.TagPageName == "TabPage: {Etape générique 5}" ||
                                this.TagPageName == "TabPage: {一般步骤5}")
                {
                    if (t.Text == "Generic Step 5" ||
                                t.Text == "Stufe 5" ||
                                t.Text == "Etapa 5" ||
                                t.Text == "Etape générique 5" ||
                                t.Text == "一般步骤5")
                    {
                        Rectangle vc = tabControlParameters.GetTabRect(sdk);
                        e.Graphics.DrawRectangle(new Pen(Color.Black), vc);
                    }
                }
                if (this.TagPageName == "TabPage: {Generic Step 6}" ||
                                this.TagPageName == "TabPage: {Stufe 6}" ||
                                this.TagPageName == "TabPage: {Etapa 6}" ||
                                this.TagPageName == "TabPage: {Etape générique 6}" ||
                                this.TagPageName == "TabPage: {一般步骤6}")
                {
                    if (t.Text == "Generic Step 6" ||
                                t.Text == "Stufe 6" ||
                                t.Text == "Etapa 6" ||
                                t.Text == "Etape générique 6" ||
                                t.Text == "一般步骤6")
                    {
                        Rectangle vc = tabControlParameters.GetTabRect(sdk);
                        e.Graphics.DrawRectangle(new Pen(Color.Black), vc);
                    }
                }
                // Unlike the first two passes, this outline check does not look at the interface
                // flags, so a selected Loosening Scheme header is outlined in any mode.
                if (this.TagPageName == "TabPage: {Loosening Scheme}" ||
                                this.TagPageName == "TabPage: {Einstellung Lösen}" ||
                                this.TagPageName == "TabPage: {Stratégie de dévissage}" ||
                                this.TagPageName == "TabPage: {Etapa de desatornillado}" ||
                                this.TagPageName == "TabPage: {松螺丝设置 ？}")
                {
                    if (t.Text == "Loosening Scheme" ||
                                t.Text == "Einstellung Lösen" ||
                                t.Text == "Stratégie de dévissage" ||
                                t.Text == "Etapa de desatornillado" ||
                                t.Text == "松螺丝设置 ？")
                    {
                        Rectangle vc = tabControlParameters.GetTabRect(sdk);
                        e.Graphics.DrawRectangle(new Pen(Color.Black), vc);
                    }
                }
                if (this.TagPageName == "TabPage: {Tightening Phase}" ||
                                this.TagPageName == "TabPage: {Endanzug}" ||
                                this.TagPageName == "TabPage: {Fase de atornillado}" ||
                                this.TagPageName == "TabPage: {Phase de serrage}" ||
                                this.TagPageName == "TabPage: {收紧阶段}")
                {
                    if (t.Text == "Tightening Phase" ||
                                t.Text == "Endanzug" ||
                                t.Text == "Fase de atornillado" ||
                                t.Text == "Phase de serrage" ||
                                t.Text == "收紧阶段")
                    {
                        Rectangle vc = tabControlParameters.GetTabRect(sdk);
                        e.Graphics.DrawRectangle(new Pen(Color.Black), vc);
                    }
                }
                if (this.TagPageName == "TabPage: {Thread In Phase}" ||
                                this.TagPageName == "TabPage: {Einfädelstufe}" ||
                                this.TagPageName == "TabPage: {Fase de embocadura}" ||
                                this.TagPageName == "TabPage: {Embectage}" ||
                                this.TagPageName == "TabPage: {线程同相}")
                {
                    if (t.Text == "Thread In Phase" ||
                                t.Text == "Einfädelstufe" ||
                                t.Text == "Fase de embocadura" ||
                                t.Text == "Embectage" ||
                                t.Text == "线程同相")
                    {
                        Rectangle vc = tabControlParameters.GetTabRect(sdk);
                        e.Graphics.DrawRectangle(new Pen(Color.Black), vc);
                    }
                }
                if (this.TagPageName == "TabPage: {Screwing Phase}" ||
                                this.TagPageName == "TabPage: {Schnelle Eindrehstufe}" ||
                                this.TagPageName == "TabPage: {Fase de aproximación}" ||
                                this.TagPageName == "TabPage: {Phase d'approche}" ||
                                this.TagPageName == "TabPage: {拧紧阶段}")
                {
                    if (t.Text == "Screwing Phase" ||
                                t.Text == "Schnelle Eindrehstufe" ||
                                t.Text == "Fase de aproximación" ||
                                t.Text == "Phase d'approche" ||
                                t.Text == "拧紧阶段")
                    {
                        Rectangle vc = tabControlParameters.GetTabRect(sdk);
                        e.Graphics.DrawRectangle(new Pen(Color.Black), vc);
                    }
                }
                // The text "松螺丝设置 ？" also belongs to the Loosening Scheme group above, so when it
                // is selected and drawn, both groups draw the same rectangle.
                if (this.TagPageName == "TabPage: {Loosening Phase}" ||
                                this.TagPageName == "TabPage: {Lösestufe}" ||
                                this.TagPageName == "TabPage: {Fase de desatornillado}" ||
                                this.TagPageName == "TabPage: {Etape de dévissage}" ||
                                this.TagPageName == "TabPage: {松螺丝设置 ？}")
                {
                    if (t.Text == "Loosening Phase" ||
                                t.Text == "Lösestufe" ||
                                t.Text == "Fase de desatornillado" ||
                                t.Text == "Etape de dévissage" ||
                                t.Text == "松螺丝设置 ？")
                    {
                        Rectangle vc = tabControlParameters.GetTabRect(sdk);
                        e.Graphics.DrawRectangle(new Pen(Color.Black), vc);
                    }
                }
            }
            catch (Exception)
            {
                // Reached from any exception in the three passes, for example a calibrationLib
                // read that throws or a null SelectedTab. The header keeps whatever was drawn
                // before the failure and gets red text on top. The transparent fill adds nothing.
                e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                g.DrawString(t.Text, this.tabControlParameters.Font, new SolidBrush(Color.Red), rf, sf);
            }
            
        }
       

        public void RefreshUI()
        {
            // Refresh invalidates and repaints at once, so DrawItem runs again for every header
            // and re-reads all values from calibrationLib. Call this after activation, rotation or
            // name values have changed.
            this.tabControlParameters.Refresh();
        }

        private void tabControlParameters_Selected(object sender, TabControlEventArgs e)
        {
            try {
                // Stores the same string that DrawItem already re-reads on every header draw. A
                // null SelectedTab throws here, and the exception is only written to the console.
                this.TagPageName = this.tabControlParameters.SelectedTab.ToString();
            }catch(Exception ex)
            {
                Console.WriteLine("Exception in the code"+ex.ToString());
            }
        }
        /// <summary>
        /// Rebuilds all tabs, then, for each parameter, subscribes to its value change and hands it
        /// to the first control with the same runtime type. CurrentParameter ends as the last
        /// parameter in the list. Calling this again with the same parameter objects adds another
        /// subscription, and the handler then runs once per subscription.
        /// </summary>
        public void LoadSettings(CalibrationParametersBase calibrationParameters)
        {
            this.CreateInitialUserInterface(calibrationParameters);
            IList<BaseCalibrationParameter> allParameters = calibrationParameters.AllParameters;
            foreach (BaseCalibrationParameter parameter in allParameters)
            {
                parameter.OnValueChanged += this.CalibrationParameterOnValueChanged;
                this.CurrentParameter = parameter;
                foreach (BaseParameterUserControl uc in this.userControls)
                {
                    // The break means that, if two parameters share a runtime type, both are
                    // pushed into the same first control and later controls of that type keep
                    // their old parameter.
                    if (uc.CurrentParameter.GetType() == parameter.GetType())
                    {
                        uc.UpdateParameter(parameter);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Sets the three static flags so that exactly one is true. Any string other than the two
        /// known ones, including null or an empty string, selects the 4-step mode.
        /// </summary>
        public void SetDrawableMode(string mode)
        {
            if (mode == "GenericInterface")
            {
                exact12Interface = true;
                exactIon6StepsInterface = false;
                exactIon4StepsInterface = false;
            }
            else if (mode == "ExactION6StepsInterface")
            {
                exactIon6StepsInterface = true;
                exact12Interface = false;
                exactIon4StepsInterface = false;
            }
            else
            {
                exactIon6StepsInterface = false;
                exact12Interface = false;
                exactIon4StepsInterface = true;
            }
        }
        /// <summary>
        /// Same rebuild and type matching as LoadSettings, but it neither subscribes to
        /// OnValueChanged nor sets CurrentParameter. Value changes on these parameters therefore do
        /// not raise ChangeColourTab or repaint through this control.
        /// </summary>
        public void LoadSettingsForGeneric(CalibrationParametersExact12 calibrationParameters)
        {
            this.CreateInitialUserInterface(calibrationParameters);
            IList<BaseCalibrationParameter> allParameters = calibrationParameters.AllParameters;
            foreach (BaseCalibrationParameter parameter in allParameters)
            {
                foreach (BaseParameterUserControl uc in this.userControls)
                {
                    if (uc.CurrentParameter.GetType() == parameter.GetType())
                    {
                        uc.UpdateParameter(parameter);
                        break;
                    }
                }
            }

        }


        /// <summary>
        /// Raised by the value-changed handler just before the control repaints, so subscribers run
        /// before the headers are redrawn.
        /// </summary>
        public event EventHandler ChangeColourTab;
        /// <summary>
        /// //Handle parameter changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void CalibrationParameterOnValueChanged(object sender, EventArgs e)
        {
            // Nothing happens until CalibrationLib.initailReadingDonevariable is true, so values
            // set while the first read is in progress neither raise ChangeColourTab nor repaint.
            if (CalibrationLib.initailReadingDonevariable)
            {
                // First change after load: both names take the global current parameter name, the
                // event is raised, and the whole control repaints.
                if (this.CurrentParameterName == "" && this.PreviousParameterName == "")
                {
                    this.PreviousParameterName = BaseParameterUserControl.GlobalCurrentParameterName;
                    this.CurrentParameterName = BaseParameterUserControl.GlobalCurrentParameterName;
                    Console.WriteLine("parameter value is changed" + this.CurrentParameterName);
                    if (this.ChangeColourTab != null)
                    {
                        this.ChangeColourTab(this, EventArgs.Empty);
                    }
                    this.Refresh();
                     
                }
                else
                {
                    // A repeated change to the same parameter returns early, with no event and no
                    // repaint, but only when its DID is ServiceText or InventoryNumber. Example:
                    // two edits in a row to InventoryNumber raise the event once, while two edits
                    // to any other parameter raise it twice.
                    this.CurrentParameterName = BaseParameterUserControl.GlobalCurrentParameterName;
                    if (this.CurrentParameterName == this.PreviousParameterName)
                    {
                        if (BaseParameterUserControl.GlobalCurrentParameterDID == "ServiceText" || BaseParameterUserControl.GlobalCurrentParameterDID == "InventoryNumber")
                        {
                            Console.WriteLine("Alex parameter value is changed" + this.CurrentParameterName);
                            return;
                        }
                    }
                    this.PreviousParameterName = this.CurrentParameterName;

                    Console.WriteLine("parameterv value is changed" + this.CurrentParameterName);
                    if (this.ChangeColourTab != null)
                    {
                        this.ChangeColourTab(this, EventArgs.Empty);

                    }
                    this.Refresh();
                }
            }
        }

        private void AddParameterControlsToControl(BaseParameterGroup parameterGroup, TabPage parentControl)
        {
            // Each page gets a single panel docked to the top. Every parameter control goes into
            // that panel and also into userControls.
            PanelWithIxdalinLogo panel = new PanelWithIxdalinLogo { Dock = DockStyle.Top };
            parentControl.Controls.Add(panel);

            foreach (BaseCalibrationParameter parameter in parameterGroup.Parameters)
            {
                BaseParameterUserControl uc = new BaseParameterUserControl(parameter) { Dock = DockStyle.Top };
                panel.AddControl(uc);
                this.userControls.Add(uc);
            }

            // Dictionary.Add throws ArgumentException for a page that is already a key. The pages
            // built by CreateInitialUserInterface are new each time, so this does not happen on
            // that path.
            this.tabPagePanelLink.Add(parentControl, panel);
        }
        private void CreateInitialUserInterface(CalibrationParametersBase parameters)
        {
            // Runs first so the old parameters, panels and pages are disposed before new ones are
            // added to the same collections.
            this.Cleanup();

            foreach (BaseParameterGroup parameterGroup in parameters.AllParameterGroups)
            {
                // Groups with no parameters get no tab page and no entry in tabPagePanelLink.
                if (parameterGroup.Parameters.Count > 0)
                {
                    // Each page copies the padding of the designer's general page. That page stays
                    // referenced here even after Cleanup has removed it from the tab control.
                    TabPage newTagPage = new ExtendedTabPage(parameterGroup.ParameterGroupName)
                    {
                        AutoScroll = true,
                        UseVisualStyleBackColor = true,
                        Padding = this.tabPageGeneral.Padding,
                    };
                   
                    // The controls are built and linked before the page joins the tab control, so
                    // the link map already holds the page when it first appears.
                    this.AddParameterControlsToControl(parameterGroup, newTagPage);
                    this.tabControlParameters.TabPages.Add(newTagPage);
                    Console.WriteLine("TAb index::"+ tabControlParameters.TabIndex.ToString());

                }
            }


            // Runs after every page and control exists, so the access-level visibility rules act
            // on the full set of new controls.
            ParameterAccessLevelHandler.RefreshAccessLevel();

            parameters.OnDataLoaded();
        }
        public void SetTabHeader()
        {
            // A value of zero or below leaves sam unchanged. Invalidate runs in both cases.
            if (BaseResponse.datavalue > 0)
            {
                TabbedCalibrationUserControl.sam = BaseResponse.datavalue;
                Console.WriteLine("Response parameter name:"+ BaseResponse.Response.DataIdentifierName);

            }
            // Invalidate only schedules a repaint, unlike Refresh in RefreshUI, so DrawItem runs
            // later on the UI thread's next paint.
            this.tabControlParameters.Invalidate();
        }
       
         /// <summary>
         /// Disposes the parameter of each existing user control, then each panel and tab page
         /// built earlier. It then empties the control list, the page map and the tab collection.
         /// Clear also removes tabPageGeneral from the control.
         /// </summary>
         private void Cleanup()
        {
            foreach (BaseParameterUserControl uc in this.userControls)
            {
                // Only the parameters are disposed in this loop. The controls are children of the
                // panels, and disposing a Windows Forms control also disposes its child controls.
                uc.CurrentParameter.Dispose();
            }

            foreach (KeyValuePair<TabPage, PanelWithIxdalinLogo> tabPagePanelLink in this.tabPagePanelLink)
            {
                tabPagePanelLink.Value.Dispose();
                tabPagePanelLink.Key.Dispose();
            }

            this.userControls.Clear();
            this.tabPagePanelLink.Clear();
            this.tabControlParameters.TabPages.Clear();
        }
        /// <summary>
        /// Disables each control whose parameter's ToString is listed in
        /// CalibrationLib.FailReadParameters and never enables any control. An exception ends the
        /// loop early, and the controls disabled before it stay disabled.
        /// </summary>
        public void DisableUnreadParameters()
        {
            try
            {
                foreach (BaseParameterUserControl uc in this.userControls)
                {
                    if (CalibrationLib.FailReadParameters.Contains(uc.CurrentParameter.ToString()))
                    {
                        uc.Enabled = false;

                        Console.WriteLine("Parameters with state change: " + uc.CurrentParameter.ToString() + " state: " + uc.Enabled);
                    }
                    else {
                        Console.WriteLine("Parameter not present in FailReadParameterList : " + uc.CurrentParameter.ToString());
                    }
                }

            }
            catch(Exception e)
            {
                Console.WriteLine("Exception" + e.ToString());
            }
            foreach (BaseParameterUserControl uc in this.userControls)
            {
                // This loop writes the parameter's own Enabled flag to the console, not the
                // control's Enabled state set above.
                Console.WriteLine("Parameter Name:" + uc.CurrentParameter.ToString() + "State: " + uc.CurrentParameter.Enabled);
            }
        }
        /// <summary>
        /// Clears the saved states first. Then, for each control whose access type is not None, it saves
        /// the parameter's Enabled value under the parameter's ToString and disables the control.
        /// Controls with access type None are neither saved nor changed.
        /// </summary>
        public void DisableUI()
        {
            // Clearing first discards the states saved by an earlier call. What is saved
            // afterwards is the parameter's Enabled flag, not uc.Enabled.
            EnableParameterList.Clear();
            foreach (BaseParameterUserControl uc in this.userControls)
            {
                if (uc.CurrentParameter.GetAccessType(ParameterAccessLevelHandler.AccessLevel) != ParameterAccessType.None)
                {
                    
                    try
                    {
                        // Because the dictionary was just cleared, the else branch runs only when
                        // two controls have parameters with the same ToString. The later control's
                        // value then replaces the earlier one.
                        if (!EnableParameterList.ContainsKey(uc.CurrentParameter.ToString()))
                        {
                            EnableParameterList.Add(uc.CurrentParameter.ToString(), uc.CurrentParameter.Enabled.ToString());

                            uc.Enabled = false;
                        }
                        else
                        {
                            EnableParameterList.Remove(uc.CurrentParameter.ToString());
                            EnableParameterList.Add(uc.CurrentParameter.ToString(), uc.CurrentParameter.Enabled.ToString());
                            uc.Enabled = false;
                        }
                    
                    }
                    catch(Exception e) {
                        Console.WriteLine("Exception" +e.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Re-enables only controls whose access type is not None and whose saved value is "True". A control
        /// that DisableUI never saved keeps its current state. The saved states are not cleared, so
        /// calling this again gives the same result.
        /// </summary>
        public void EnableUI()
        {
             foreach (BaseParameterUserControl uc in this.userControls)
            {
                // The access type is checked again at the current level, so a control that became
                // None since DisableUI stays disabled even if its saved value is "True".
                if (uc.CurrentParameter.GetAccessType(ParameterAccessLevelHandler.AccessLevel) != ParameterAccessType.None)
                {
                    try{
                        // The whole dictionary is scanned for every control. A match needs the
                        // exact key and the exact string "True", which is the form that
                        // bool.ToString produces in DisableUI.
                        foreach (KeyValuePair<string, string> paramPair in EnableParameterList)
                        {
                            if (paramPair.Key == uc.CurrentParameter.ToString() && paramPair.Value == "True")
                            {
                                uc.Enabled = true;
                            }
                        }
                    } catch(Exception ex) { Console.WriteLine("Exception ex "+ex.ToString()); }
                }
            }
        }

        /// <summary>
        /// Visibility follows the access type each parameter reports for the current level. A
        /// control whose type is None ends up hidden and disabled. Every other control is
        /// shown and enabled. The one exception is EmptyBatteryLevel and LowBatteryLevel, which
        /// stay hidden and disabled at the User and None levels. After that, tab
        /// membership is rebuilt from what is still visible.
        /// </summary>
        private void ParameterAccessLevelHandler_AccessLevelChanged(object sender, EventArgs e)
        {
            foreach (BaseParameterUserControl uc in this.userControls)
            {
                if (uc.CurrentParameter.GetAccessType(ParameterAccessLevelHandler.AccessLevel) != ParameterAccessType.None)
                {
                    // These two parameters are recognized by their ToString. A name that differs
                    // in case or spacing gets the general rule below.
                    if (uc.CurrentParameter.ToString() == "EmptyBatteryLevel" || uc.CurrentParameter.ToString() == "LowBatteryLevel")
                    {
                        if (ParameterAccessLevelHandler.AccessLevel == DiagnosticHandler.Services.ParameterAccessLevel.User
                            || ParameterAccessLevelHandler.AccessLevel == DiagnosticHandler.Services.ParameterAccessLevel.None)
                        {
                            // The chained assignment sets Enabled to false, then Visible to the
                            // same value.
                            uc.Visible = uc.Enabled = false;

                        }
                        else
                        { uc.Visible = uc.Enabled = true; }
                    }
                    else
                    {
                        uc.Visible = uc.Enabled = true;
                    }
                }
                else
                {
                    uc.Visible = uc.Enabled = false;
                }
            }

            // i counts the shown pages before the current one. A page that comes back is therefore
            // inserted at its place among the shown pages. Example: with pages A, B and C where
            // only B is hidden, showing B again inserts it at index 1, between A and C.
            int i = 0;
            // The foreach casts each key to ExtendedTabPage. The keys come from
            // CreateInitialUserInterface, which creates only ExtendedTabPage instances.
            foreach (ExtendedTabPage tabPage in this.tabPagePanelLink.Keys)
            {
                // A panel with no visible parameter controls left after the loop above takes its
                // page out of the tab control. The page stays in tabPagePanelLink.
                if (this.tabPagePanelLink[tabPage].NumberOfVisibleParameters > 0)
                {
                    if (!this.tabControlParameters.TabPages.Contains(tabPage))
                    {
                        this.tabControlParameters.TabPages.Insert(i, tabPage);
                    }
                    i++;
                }
                else
                {
                    if (this.tabControlParameters.TabPages.Contains(tabPage))
                    {
                        // Removing a page does not dispose it or its controls, so it can be
                        // inserted again on a later level change. Cleanup disposes it.
                        this.tabControlParameters.TabPages.Remove(tabPage);
                    }
                }
            }
        }
    }
}
