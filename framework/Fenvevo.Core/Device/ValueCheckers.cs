using System.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Checks the text of the controls registered with it. CheckAllAndAlarm marks each enabled control that the
    /// user can see whose text fails CheckValue with ValueDescription; subclasses override the three virtual members.
    /// </summary>
    public abstract class TextBoxValueChecker
    {
        private readonly List<Control> controls = new List<Control>();
        private readonly ErrorProvider errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public virtual bool CheckValue(string s)
        {
            return true;
        }

        /// <summary>
        /// Whether a text being typed can still become valid.
        /// </summary>
        public virtual bool CheckIntermediateValue(string s)
        {
            return CheckValue(s);
        }

        public virtual string ValueDescription
        {
            get { return Localized("InvalidValue", "The value is not valid."); }
        }

        public void RegisterTextBox(TextBox textBox)
        {
            RegisterControl(textBox, false);
        }

        /// <summary>
        /// alarmOnChange: the control is checked again at each change of its text.
        /// </summary>
        public void RegisterControl(Control control, bool alarmOnChange)
        {
            if (controls.Contains(control))
                return;
            controls.Add(control);
            if (alarmOnChange)
                control.TextChanged += delegate { Check(control, false); };
        }

        /// <summary>
        /// Checks every registered control; focusOnError focuses the first that fails.
        /// </summary>
        public bool CheckAllAndAlarm(bool focusOnError)
        {
            bool valid = true;
            foreach (Control control in controls)
            {
                if (Check(control, focusOnError && valid))
                    continue;
                valid = false;
            }
            return valid;
        }

        public void ClearErrorProvider()
        {
            errorProvider.Clear();
        }

        private bool Check(Control control, bool focusOnError)
        {
            Form form = control.FindForm();
            bool unseen = !control.Visible && form != null && form.Visible; // hidden in a window that is shown
            bool valid = !control.Enabled || unseen || CheckValue(control.Text);
            errorProvider.SetError(control, valid ? "" : ValueDescription);
            if (!valid && focusOnError)
                control.Focus();
            return valid;
        }

        /// <summary>
        /// The registered text of a key, else the given text.
        /// </summary>
        protected static string Localized(string key, string text)
        {
            string localized = LocalizeManager.GetLocalized(key);
            return localized == key ? text : localized;
        }
    }

    /// <summary>
    /// Allows only the characters of a named set: A1 digits, A2 printable ASCII, A3 digits, space and
    /// the dialling signs * # + - ( ); any other name allows every character.
    /// </summary>
    public class TextBoxValueCharSetChecker : TextBoxValueChecker
    {
        private readonly Func<char, bool> allowed;
        private readonly string description;

        public TextBoxValueCharSetChecker(string charSet)
        {
            switch (charSet)
            {
                case "A1":
                    allowed = c => c >= '0' && c <= '9';
                    description = Localized("CharSetDigits", "Only the digits 0-9 are allowed.");
                    break;
                case "A2":
                    allowed = c => c >= ' ' && c <= '~';
                    description = Localized("CharSetAscii", "Only ASCII letters, digits, spaces and signs are allowed.");
                    break;
                case "A3":
                    allowed = c => (c >= '0' && c <= '9') || " *#+-()".IndexOf(c) >= 0;
                    description = Localized("CharSetPhone", "Only digits, spaces and the signs * # + - ( ) are allowed.");
                    break;
                default:
                    allowed = c => true;
                    break;
            }
        }

        public override bool CheckValue(string s)
        {
            foreach (char c in s)
                if (!allowed(c))
                    return false;
            return true;
        }

        public override string ValueDescription
        {
            get { return description ?? base.ValueDescription; }
        }
    }

    /// <summary>
    /// A name's reading: kana (full or half width), ASCII letters, digits, spaces and signs.
    /// </summary>
    public class FuriganaChecker : TextBoxValueChecker
    {
        public override bool CheckValue(string s)
        {
            foreach (char c in s)
                if (!((c >= ' ' && c <= '~') || (c >= '\u3040' && c <= '\u30FF') || (c >= '\uFF61' && c <= '\uFF9F') || c == '\u3000'))
                    return false;
            return true;
        }

        public override string ValueDescription
        {
            get { return Localized("CharSetKana", "Only kana, ASCII letters, digits, spaces and signs are allowed."); }
        }
    }

    /// <summary>
    /// The text may not be empty; with ignoreSpaces a text of spaces only counts as empty.
    /// </summary>
    public class EmptyStringEditBoxChecker : TextBoxValueChecker
    {
        private readonly bool ignoreSpaces;

        public EmptyStringEditBoxChecker() : this(true) { }

        public EmptyStringEditBoxChecker(bool ignoreSpaces)
        {
            this.ignoreSpaces = ignoreSpaces;
        }

        public override bool CheckValue(string s)
        {
            return (ignoreSpaces ? s.Trim() : s).Length > 0;
        }

        public override string ValueDescription
        {
            get { return Localized("StringCannotBeEmpty", "This value cannot be empty."); }
        }
    }

    /// <summary>
    /// The text must be a whole number from minimum to maximum.
    /// </summary>
    public class IntegerBoundTextBoxChecker : TextBoxValueChecker
    {
        private readonly int minimum, maximum;

        public IntegerBoundTextBoxChecker(int minimum, int maximum)
        {
            this.minimum = minimum;
            this.maximum = maximum;
        }

        public override bool CheckValue(string s)
        {
            int value;
            return int.TryParse(s.Trim(), out value) && value >= minimum && value <= maximum;
        }

        public override string ValueDescription
        {
            get { return string.Format(Localized("IntegerOutOfRange", "Enter a whole number from {0} to {1}."), minimum, maximum); }
        }
    }
}

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// The name rule of the SF (B1) generation: at most maxLength characters and none of the
    /// forbidden ones (by default / : * ? " &lt; &gt; |); empty only with allowEmpty.
    /// </summary>
    public class B1Cheker : TextBoxValueChecker
    {
        public const string FORBIDDEN = "/:*?\"<>|";
        private readonly int maxLength;
        private readonly bool allowEmpty;
        private readonly string forbidden;

        public B1Cheker(int maxLength, bool allowEmpty) : this(maxLength, allowEmpty, null) { }

        public B1Cheker(int maxLength, bool allowEmpty, string forbidden)
        {
            this.maxLength = maxLength;
            this.allowEmpty = allowEmpty;
            this.forbidden = forbidden ?? FORBIDDEN;
        }

        public override bool CheckValue(string s)
        {
            s = s ?? "";
            return (s.Length > 0 || allowEmpty) && s.Length <= maxLength && s.IndexOfAny(forbidden.ToCharArray()) < 0;
        }

        public override string ValueDescription
        {
            get { return string.Format(Localized("B1NameRule", "Enter up to {0} characters, without any of {1}"), maxLength, string.Join(" ", forbidden.ToCharArray())); }
        }
    }

    /// <summary>
    /// The sub name rule of the SF (B1) generation: empty, or up to 32 characters without / : * ? " &lt; &gt; |.
    /// </summary>
    public class SubnameCheker : B1Cheker
    {
        public SubnameCheker() : base(32, true) { }
    }

    /// <summary>
    /// What the user's language offers: account sub names (the reading of a name) are Japanese.
    /// </summary>
    public static class LocaleChecker
    {
        public static bool IsSubnameAvailable
        {
            get { return System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja"; }
        }

        public static bool IsJapan
        {
            get { return System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja"; }
        }

        public static bool IsJapanChineseKorean
        {
            get { return new[] { "ja", "zh", "ko" }.Contains(System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName); }
        }
    }
}
