/*
 * Models a button device that holds four function sets, one for each kind of press, plus comment
 * and engraving texts and flags for enable, invert and bistable behaviour. Every constructor ends
 * in Initialize. Initialize assigns through the property setters, so each set passed in is stamped
 * with its own type letter. Virtual capability flags give defaults that derived button kinds can
 * override. Text for display and for files comes from the interface that owns the button's address
 * in a DoipTable; a non-blank comment takes precedence over a generated label.
 */
using System;
using be.cyladex.nbtbase.classes;
using System.Collections.Generic;
using be.cyladex.nbtfile.doip.Extensions;
using System.Linq;

namespace be.cyladex.nbtfile.doip
{
    public abstract class TTButton : TTDevice
    {
        /// <summary>
        /// Each set starts with its type letter, and the setter writes the letter again on
        /// assignment. A set passed in from elsewhere is therefore retagged as k; since the same
        /// object is stored, the caller's set is changed too.
        /// </summary>
        private TTFncSet _kort = new TTFncSet() { NbtType = "k" };
        public TTFncSet Kort
        {
            get { return _kort; }
            set { _kort = value; _kort.NbtType = "k"; }
        }

        private TTFncSet _lang = new TTFncSet() { NbtType = "l" };
        public TTFncSet Lang
        {
            get { return _lang; }
            set { _lang = value; _lang.NbtType = "l"; }
        }

        private TTFncSet _extraShort = new TTFncSet() { NbtType = "x" };
        public TTFncSet ExtraShort
        {
            get { return _extraShort; }
            set { _extraShort = value; _extraShort.NbtType = "x"; }
        }

        private TTFncSet _extraLong = new TTFncSet() { NbtType = "y" };
        public TTFncSet ExtraLong
        {
            get { return _extraLong; }
            set { _extraLong = value; _extraLong.NbtType = "y"; }
        }

        /// <summary>
        /// The base answers false for touch panel, digital input, couple button and pulse counter,
        /// and true for the other five flags. Derived types override these to change what is
        /// offered.
        /// </summary>
        public virtual bool IsTouchPanelButton
        {
            get { return false; }
        }
        public virtual bool IsDigitalInput
        {
            get { return false; }
        }
        public virtual bool HasButtonEnbable
        {
            get
            {
                return true;
            }
        }
        public virtual bool HasRemoteEnable
        {
            get
            {
                return true;
            }
        }
        public virtual bool HasEdgeTriggered
        {
            get
            {
                return true;
            }
        }
        public virtual bool HasInputInverted
        {
            get
            {
                return true;
            }
        }
        public virtual bool HasIncludeInReset
        {
            get
            {
                return true;
            }
        }

        public virtual bool HasCoupleButton
        {
            get
            {
                return false;
            }
        }
        public virtual bool HasPulseCounter
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// A button counts as used as soon as any of its four sets has a function code above zero.
        /// With all four codes at 0 it is free.
        /// </summary>
        public bool IsInUse { get { return GetAllFunctionSets().Any(x => x.mFnc > 0); } }

        public string Comment { get; set; }
        public string EngravingTop { get; set; }
        public string EngravingBottom { get; set; }

        public virtual bool EnableButton { get; set; }
        public virtual bool EnableRemote { get; set; }

        public virtual bool Invert { get; set; }
        public virtual bool IncludeInResetVisible { get; set; }
        public virtual bool IsBistable { get; set; }

        #region CTOR

        /// <summary>
        /// Chains to the private constructor, which passes includeInResetVisible as true. Name and
        /// address are left to the parameterless base constructor.
        /// </summary>
        public TTButton() : this(new TTFncSet(), new TTFncSet(), new TTFncSet(), new TTFncSet(), "", "", "", true, true, false, false)
        {
        }
        /// <summary>
        /// Defaults are an empty comment and engravings, remote and button enabled, not inverted,
        /// not bistable, and included in reset.
        /// </summary>
        public TTButton(String name, TTAdres adres) : this(name, adres, new TTFncSet(), new TTFncSet(), new TTFncSet(), new TTFncSet(),
            "", "", "", true, true, false, false, true)
        {
        }

        public TTButton(String name, TTAdres adres, TTFncSet shortFnc, TTFncSet longFnc, TTFncSet shortExtra, TTFncSet longExtra, String comment,
            String engravingTop, String engravingBtm,
            bool enableRemote, bool enableBtn, bool invert, bool isBistable, bool includeInResetVisible) : base(name, adres)
        {
            Initialize(shortFnc, longFnc, shortExtra, longExtra, comment,
             engravingTop, engravingBtm, enableRemote, enableBtn, invert, isBistable, includeInResetVisible);
        }

        /// <summary>
        /// Uses the same defaults as the name-and-address constructor, but builds the address from
        /// raw parts.
        /// </summary>
        public TTButton(byte fnc, short load, byte centralUnit) : this(fnc, load, centralUnit, new TTFncSet(), new TTFncSet(), new TTFncSet(), new TTFncSet(), "", "", "", true, true, false, false, true)
        {
        }

        private TTButton(TTFncSet shortFnc, TTFncSet longFnc, TTFncSet shortExtra, TTFncSet longExtra, String comment,
            String engravingTop, String engravingBtm,
            bool enableRemote, bool enableBtn, bool invert, bool isBistable)
        {
            Initialize(shortFnc, longFnc, shortExtra, longExtra, comment,
            engravingTop, engravingBtm, enableRemote, enableBtn, invert, isBistable, true);
        }

        /// <summary>
        /// Every button built this way gets the name "button" and an address made from the central
        /// unit, function and load.
        /// </summary>
        public TTButton(byte fnc, short load, byte centralUnit, TTFncSet shortFnc, TTFncSet longFnc, TTFncSet shortExtra, TTFncSet longExtra, String comment,
            String engravingTop, String engravingBtm,
            bool enableRemote, bool enableBtn, bool invert, bool isBistable, bool includeInResetVisible) : base("button", new TTAdres(centralUnit, fnc, load))
        {
            Initialize(shortFnc, longFnc, shortExtra, longExtra, comment,
            engravingTop, engravingBtm, enableRemote, enableBtn, invert, isBistable, includeInResetVisible);
        }
        /// <summary>
        /// Public, so an existing button can be refilled. Assigning through Kort, Lang, ExtraShort
        /// and ExtraLong retags the sets with k, l, x and y.
        /// </summary>
        public void Initialize(TTFncSet shortFnc, TTFncSet longFnc, TTFncSet shortExtra, TTFncSet longExtra, String comment,
            String engravingTop, String engravingBtm,
            bool enableRemote, bool enableBtn, bool invert, bool isBistable, bool includeInResetVisible)
        {
            Kort = shortFnc;
            Lang = longFnc;
            ExtraShort = shortExtra;
            ExtraLong = longExtra;
            Comment = comment;
            EngravingTop = engravingTop;
            EngravingBottom = engravingBtm;

            EnableRemote = enableRemote;
            EnableButton = enableBtn;
            Invert = invert;
            IsBistable = isBistable;
            IncludeInResetVisible = includeInResetVisible;
        }

        #endregion

        #region set get fncset

        /// <summary>
        /// In these accessors S refers to Kort, which receives the shortFnc argument, and L refers
        /// to Lang, which receives longFnc.
        /// </summary>
        public int getSFnc()
        {
            return Kort.mFnc;
        }

        public int getLFnc()
        {
            return Lang.mFnc;
        }

        public TTFncSet getSFncSet()
        {
            return Kort;
        }

        public TTFncSet getLFncSet()
        {
            return Lang;
        }

        public void SetSFncSet(TTFncSet f)
        {
            Kort = f;
        }

        public void SetLFncSet(TTFncSet f)
        {
            Lang = f;
        }

        #endregion

        /// <summary>
        /// Returns the comment trimmed. The two-argument overload instead returns a non-blank
        /// comment untrimmed and substitutes a label when the comment is blank.
        /// </summary>
        public string GetInfo()
        {
            return Comment.Trim();
        }

        /// <summary>
        /// Example: with no comment, interface "IF1" and index 3 the result is "IF1: Button 3". A
        /// comment of " hall " is returned as is, spaces included.
        /// </summary>
        public string GetInfo(String interfaceName, int index)
        {
            if ((Comment != null) && (Comment.Trim().Length > 0))
                return Comment;
            else
                return interfaceName
                        + ": Button "
                        + index;
        }

        public override bool ShowCentralDisplayText()
        {
            return true;
        }

        /// <summary>
        /// File variant of the label: the same case gives "IF1-Button 3".
        /// </summary>
        private string GetInfo2(String interfaceName, int index)
        {
            if (Comment != null && Comment.Trim().Length > 0)
                return Comment;
            else
                return interfaceName + "-Button " + index;
        }

        #region INbtObject interface

        /// <summary>
        /// Always lists the sets in the order Kort, Lang, ExtraShort, ExtraLong. IsInUse scans this
        /// list.
        /// </summary>
        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            return new List<TTFncSet>
            {
                Kort, Lang, ExtraShort, ExtraLong
            };
        }

        /// <summary>
        /// Two buttons are equal when their addresses are equal. A bare TTAdres is also accepted
        /// and compared against Address, so a button can be matched directly against an address.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;
            if (obj is TTButton)
            {
                return ((TTButton)obj).Address.Equals(Address);
            }
            else if (obj is TTAdres)
            {
                return obj.Equals(Address);
            }
            else
                return false;
        }

        /// <summary>
        /// Item2 of the lookup is the interface that owns this address; it supplies the bus address
        /// and the name used in the generated label. The result reads "&lt;bus address&gt;   :IF1:
        /// Button 3".
        /// </summary>
        public override string GetDisplayString(bool addfunction, bool addNumber, DoipTable tabel)
        {
            Tuple<int, Interface> tuple = tabel.GetOwnerInterface<Interface>(Address);
            var sb = tuple.Item2.BusAddress + "   :" + GetInfo(tuple.Item2.Name, IndexOnInterface);
            return sb;
        }
        /// <summary>
        /// Does the same lookup as GetDisplayString, but joins with a hyphen and uses GetInfo2,
        /// giving "&lt;bus address&gt;-IF1-Button 3".
        /// </summary>
        public virtual string GetFileString(bool addfunction, bool addNumber, DoipTable tabel)
        {
            Tuple<int, Interface> tuple = tabel.GetOwnerInterface<Interface>(Address);
            var sb =  tuple.Item2.BusAddress + "-" + GetInfo2(tuple.Item2.Name, IndexOnInterface);
            return sb;
        }

        #endregion
    }
}
