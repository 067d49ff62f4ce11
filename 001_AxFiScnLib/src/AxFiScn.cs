/*
 * Exposes a hosted ActiveX control's settings to .NET code as typed properties that all work the
 * same way. Each getter or setter first checks the ocx field and throws
 * InvalidActiveXStateException when it is null, naming the property and whether a get or a set was
 * tried. Otherwise it reads or writes the same-named member on ocx and passes the value through
 * unchanged. Nothing is cached, validated or converted here, so the control alone decides what a
 * value means and whether to reject it. The Hidden serialization setting keeps designer-generated
 * code from storing these values, so they must be set at run time once ocx is non-null.
 */
namespace AxFiScnLib
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class AxFiScn : AxHost
    {
        /// <summary>
        /// DispId 0x7a (122) gives this property its dispatch number for COM-based callers. Every
        /// number in this class is distinct and should stay unique. The members are ordered roughly
        /// by name, not by DispId, so the numbers jump around from one property to the next.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x7a)]
        public virtual short ADTCThreshold
        {
            get
            {
                // The null check comes before any use of ocx. Without it, a call made while no
                // control is attached would fail with a NullReferenceException instead of an
                // exception that names "ADTCThreshold" and PropertyGet.
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ADTCThreshold", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns whatever ocx reports at the moment of the call. There is no local copy,
                // so two reads can differ if the control changed the value in between.
                return this.ocx.ADTCThreshold;
            }
            set
            {
                if (this.ocx == null)
                {
                    // The name is passed as a string literal, not nameof. Renaming the property
                    // without editing this text leaves the exception reporting the old name.
                    throw new InvalidActiveXStateException("ADTCThreshold", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // No try/catch wraps the assignment, so any error the control raises for a value
                // it does not accept reaches the caller directly.
                this.ocx.ADTCThreshold = value;
            }
        }

        /// <summary>
        /// DispId 0x8f is 143. A bool has only two values, so this setter has no out-of-range case
        /// to worry about.
        /// </summary>
        [DispId(0x8f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AutomaticSenseMedium
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("AutomaticSenseMedium", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutomaticSenseMedium;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("AutomaticSenseMedium", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutomaticSenseMedium = value;
            }
        }

        /// <summary>
        /// DispId 0x6f (111). Like every property here it is virtual, so a subclass can override
        /// the get or set and still reach ocx through base.
        /// </summary>
        [DispId(0x6f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoBright
        {
            get
            {
                if (this.ocx == null)
                {
                    // PropertyGet here and PropertySet in the setter let one exception type cover
                    // both directions. A caller catching it can read which kind of access failed.
                    throw new InvalidActiveXStateException("AutoBright", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoBright;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("AutoBright", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoBright = value;
            }
        }

        /// <summary>
        /// DispId 0x70 (112). The setter takes a short, so an int from calling code needs a cast
        /// first. An unchecked cast of 40000 wraps to -25536 before ocx ever sees it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x70)]
        public virtual short BackgroundSmoothing
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BackgroundSmoothing", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BackgroundSmoothing;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BackgroundSmoothing", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BackgroundSmoothing = value;
            }
        }

        /// <summary>
        /// DispId 0x8e (142). Because serialization is hidden, a value picked in the designer's
        /// property grid is not written into generated form code. To keep a setting, assign it in
        /// code after ocx exists.
        /// </summary>
        [DispId(0x8e), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short BackgroundThreshold
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BackgroundThreshold", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BackgroundThreshold;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BackgroundThreshold", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BackgroundThreshold = value;
            }
        }

        /// <summary>
        /// DispId 0x84 (132). Any short is forwarded as-is. Which numbers are meaningful is decided
        /// by the control, so an unsupported value is rejected only if ocx rejects it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x84)]
        public virtual short BarcodeDirection
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeDirection", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BarcodeDirection;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeDirection", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BarcodeDirection = value;
            }
        }

        /// <summary>
        /// DispId 0x85 (133). The float passes through untouched, including NaN, infinities and
        /// negative numbers. Any bounds check happens inside ocx, not here.
        /// </summary>
        [DispId(0x85), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float BarcodeRegionLeft
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeRegionLeft", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BarcodeRegionLeft;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeRegionLeft", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BarcodeRegionLeft = value;
            }
        }

        /// <summary>
        /// DispId 0x86 (134). Left, Length, Top and Width carry consecutive numbers 0x85 to 0x88
        /// (133 to 136) and are set one call at a time. Between those calls, ocx holds a mix of old
        /// and new values.
        /// </summary>
        [DispId(0x86), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float BarcodeRegionLength
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeRegionLength", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BarcodeRegionLength;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeRegionLength", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BarcodeRegionLength = value;
            }
        }

        /// <summary>
        /// DispId 0x87 (135). A read after a set returns the control's stored value, which matches
        /// the assignment only if ocx kept it unchanged; this wrapper does no rounding.
        /// </summary>
        [DispId(0x87), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float BarcodeRegionTop
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeRegionTop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BarcodeRegionTop;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeRegionTop", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BarcodeRegionTop = value;
            }
        }

        /// <summary>
        /// DispId 0x88 (136). Every access crosses into the control. Code that reads it repeatedly
        /// in a loop can read it once into a local variable, since nothing here caches it.
        /// </summary>
        [DispId(0x88), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float BarcodeRegionWidth
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeRegionWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BarcodeRegionWidth;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeRegionWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BarcodeRegionWidth = value;
            }
        }

        /// <summary>
        /// DispId 0x92 (146), the highest dispatch number in this class. It is a short like most
        /// numeric settings, and the setter forwards it without checking a range.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x92)]
        public virtual short BarcodeMaxSearchPriorities
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeMaxSearchPriorities", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BarcodeMaxSearchPriorities;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeMaxSearchPriorities", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BarcodeMaxSearchPriorities = value;
            }
        }

        /// <summary>
        /// DispId 0x89 (137). Unlike most numeric settings here this one is an int, so the full
        /// 32-bit range reaches ocx. Whether the control reads it as one code or as combined bits
        /// is not settled by this wrapper.
        /// </summary>
        [DispId(0x89), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int BarcodeType
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BarcodeType;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BarcodeType = value;
            }
        }

        /// <summary>
        /// DispId 0x83 (131). This switch and the barcode region and type properties are separate
        /// members. Setting one does not touch the others in this code.
        /// </summary>
        [DispId(0x83), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool BarcodeDetection
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeDetection", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BarcodeDetection;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BarcodeDetection", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BarcodeDetection = value;
            }
        }

        /// <summary>
        /// DispId 0x71 (113). A short setting forwarded unchanged; zero, negative and large values
        /// are all passed to ocx alike.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x71)]
        public virtual short BlankPageSkip
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BlankPageSkip", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BlankPageSkip;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BlankPageSkip", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BlankPageSkip = value;
            }
        }

        /// <summary>
        /// DispId 0x72 (114). This follows the same null-check-then-forward pattern, so reading it
        /// before the control is attached throws rather than returning a default.
        /// </summary>
        [DispId(0x72), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short CharacterThickness
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CharacterThickness", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharacterThickness;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CharacterThickness", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharacterThickness = value;
            }
        }

        /// <summary>
        /// DispId 0x73 (115). The wrapper has no default value of its own. Until code sets it, a
        /// read returns whatever ocx currently holds.
        /// </summary>
        [DispId(0x73), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DTCSensitivity
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("DTCSensitivity", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DTCSensitivity;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("DTCSensitivity", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DTCSensitivity = value;
            }
        }

        /// <summary>
        /// DispId 0x7d (125). This short sits beside the four float properties that follow (0x7e to
        /// 0x81, 126 to 129). Each one is read and written on its own.
        /// </summary>
        [DispId(0x7d), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short EdgeFiller
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EdgeFiller", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EdgeFiller;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EdgeFiller", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EdgeFiller = value;
            }
        }

        /// <summary>
        /// DispId 0x7e (126). Floats are not converted or scaled here, so whatever unit ocx expects
        /// must already be used by the caller.
        /// </summary>
        [DispId(0x7e), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float EdgeFillerBottom
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EdgeFillerBottom", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EdgeFillerBottom;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EdgeFillerBottom", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EdgeFillerBottom = value;
            }
        }

        /// <summary>
        /// DispId 0x7f (127). This getter and setter cannot fail for reasons of their own except a
        /// null ocx; every other failure comes from the control.
        /// </summary>
        [DispId(0x7f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float EdgeFillerLeft
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EdgeFillerLeft", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EdgeFillerLeft;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EdgeFillerLeft", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EdgeFillerLeft = value;
            }
        }

        /// <summary>
        /// DispId 0x80 (128). The float is assigned straight to ocx, so setting the same value
        /// twice makes two calls into the control.
        /// </summary>
        [DispId(0x80), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float EdgeFillerRight
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EdgeFillerRight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EdgeFillerRight;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EdgeFillerRight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EdgeFillerRight = value;
            }
        }

        /// <summary>
        /// DispId 0x81 (129), the last of the four float edge values. Each has its own null check,
        /// so a partly applied set of four is possible if ocx becomes null midway.
        /// </summary>
        [DispId(0x81), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float EdgeFillerTop
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EdgeFillerTop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EdgeFillerTop;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EdgeFillerTop", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EdgeFillerTop = value;
            }
        }

        /// <summary>
        /// DispId 0x82 (130). A bool passed through unchanged, with no relation to the edge float
        /// values enforced in this code.
        /// </summary>
        [DispId(0x82), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool EdgeRepair
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EdgeRepair", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EdgeRepair;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EdgeRepair", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EdgeRepair = value;
            }
        }

        /// <summary>
        /// DispId 0x67 (103), the lowest dispatch number in this class. It is a short forwarded
        /// without a range check.
        /// </summary>
        [DispId(0x67), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short EndorserFont
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EndorserFont", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EndorserFont;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EndorserFont", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EndorserFont = value;
            }
        }

        /// <summary>
        /// DispId 0x6b (107). The setter takes an int, not a short, so values beyond 32767 reach
        /// ocx intact.
        /// </summary>
        [DispId(0x6b), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int EndorserSide
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EndorserSide", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EndorserSide;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EndorserSide", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EndorserSide = value;
            }
        }

        /// <summary>
        /// DispId 0x74 (116). The numbers 0x71 to 0x77 (113 to 119) run consecutively across
        /// properties that are spread out alphabetically in this class.
        /// </summary>
        [DispId(0x74), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short FadingCompensation
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FadingCompensation", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FadingCompensation;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FadingCompensation", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FadingCompensation = value;
            }
        }

        /// <summary>
        /// DispId 0x8d (141). Any short is forwarded. If ocx rejects a mode, that rejection shows
        /// up only as whatever the control raises or as the value a later read returns.
        /// </summary>
        [DispId(0x8d), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short JobControlMode
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("JobControlMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.JobControlMode;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("JobControlMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.JobControlMode = value;
            }
        }

        /// <summary>
        /// DispId 0x68 (104). A bool passed through in both directions with the same null guard as
        /// every other member.
        /// </summary>
        [DispId(0x68), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool MultiFeedNotice
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("MultiFeedNotice", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MultiFeedNotice;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("MultiFeedNotice", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MultiFeedNotice = value;
            }
        }

        /// <summary>
        /// DispId 0x69 (105). A setter is offered here just as for the other properties; whether
        /// assigning it changes anything is up to ocx.
        /// </summary>
        [DispId(0x69), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool MultiFeedResult
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("MultiFeedResult", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MultiFeedResult;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("MultiFeedResult", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MultiFeedResult = value;
            }
        }

        /// <summary>
        /// DispId 0x75 (117). A short forwarded unchanged. The getter's value comes fresh from the
        /// control on every call.
        /// </summary>
        [DispId(0x75), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short NoiseRejection
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("NoiseRejection", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NoiseRejection;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("NoiseRejection", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NoiseRejection = value;
            }
        }

        /// <summary>
        /// DispId 0x6a (106). An int value, so a caller's int passes without a cast. Negative
        /// numbers are not filtered here.
        /// </summary>
        [DispId(0x6a), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PageNumber
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PageNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PageNumber;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PageNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PageNumber = value;
            }
        }

        /// <summary>
        /// DispId 0x8c (140). An int like BarcodeType, and likewise forwarded whole, with no
        /// interpretation of its bits.
        /// </summary>
        [DispId(0x8c), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PatchCodeType
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PatchCodeType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PatchCodeType;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PatchCodeType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PatchCodeType = value;
            }
        }

        /// <summary>
        /// DispId 0x8a (138). This switch and PatchCodeType and PatchCodeDirection (0x8b, 0x8c) are
        /// independent members. Setting one leaves the others as ocx holds them.
        /// </summary>
        [DispId(0x8a), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool PatchCodeDetection
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PatchCodeDetection", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PatchCodeDetection;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PatchCodeDetection", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PatchCodeDetection = value;
            }
        }

        /// <summary>
        /// DispId 0x8b (139). A short; an int argument needs an explicit cast, and an unchecked
        /// cast of 70000 arrives at ocx as 4464.
        /// </summary>
        [DispId(0x8b), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short PatchCodeDirection
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PatchCodeDirection", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PatchCodeDirection;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PatchCodeDirection", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PatchCodeDirection = value;
            }
        }

        /// <summary>
        /// DispId 0x76 (118). The same guard-and-forward pattern; no state is kept in this class
        /// between calls.
        /// </summary>
        [DispId(0x76), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short PatternRemoval
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PatternRemoval", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PatternRemoval;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PatternRemoval", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PatternRemoval = value;
            }
        }

        /// <summary>
        /// DispId 0x77 (119). A short passed through to ocx. The exception text "PunchHoleRemoval"
        /// must be kept in step with the property name by hand.
        /// </summary>
        [DispId(0x77), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short PunchHoleRemoval
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PunchHoleRemoval", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PunchHoleRemoval;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PunchHoleRemoval", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PunchHoleRemoval = value;
            }
        }

        /// <summary>
        /// DispId 0x91 (145). Reads and writes go directly to ocx, so the value seen here always
        /// reflects the control, not a remembered assignment.
        /// </summary>
        [DispId(0x91), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short ScanMode
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ScanMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ScanMode;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ScanMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ScanMode = value;
            }
        }

        /// <summary>
        /// DispId 0x7b (123). A short forwarded without range checking, guarded only against a null
        /// ocx.
        /// </summary>
        [DispId(0x7b), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short SDTCSensitivity
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("SDTCSensitivity", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SDTCSensitivity;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("SDTCSensitivity", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SDTCSensitivity = value;
            }
        }

        /// <summary>
        /// DispId 120 is written in decimal, unlike its neighbours. In hex it is 0x78, which places
        /// it right after PunchHoleRemoval's 0x77 (119).
        /// </summary>
        [DispId(120), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Sharpness
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Sharpness", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Sharpness;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Sharpness", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Sharpness = value;
            }
        }

        /// <summary>
        /// DispId 0x7c (124). The name starts in lower case, and the string "sRGB" passed to the
        /// exception must match that spelling exactly.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x7c)]
        public virtual bool sRGB
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("sRGB", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the control's bool directly; with no cached copy, a value changed inside
                // ocx shows up on the next read.
                return this.ocx.sRGB;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("sRGB", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assignment is the last statement, so once the null check passes, the only
                // remaining failure is whatever ocx raises while storing the value.
                this.ocx.sRGB = value;
            }
        }
    }
}
