/*
 * Checks how NumberTextBox cleans text: assigned text is normalised, limits clamp the value, a
 * typed digit replaces the lone zero left in an emptied box, and OnKeyPress refuses keys through
 * the Handled flag.
 */
using System.Windows.Forms;
using WellaNex.Control;
using Xunit;

namespace _3DMapEditor.Tests
{
    public class NumberTextBoxTests
    {
        /// <summary>
        /// OnKeyPress is protected, so this subclass calls it directly. Handled set to true means
        /// the key is refused.
        /// </summary>
        private class KeyProbe : NumberTextBox
        {
            public bool Refuses(char key)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        /// <summary>
        /// In integer mode, a decimal is cut to its integer part. Malformed or empty text becomes
        /// "0", and leading zeros are dropped, except the single zero before a point.
        /// </summary>
        [Theory]
        [InlineData(true, "12.9", "12")]
        [InlineData(false, "1.2.3", "0")]
        [InlineData(false, "1a", "0")]
        [InlineData(false, "", "0")]
        [InlineData(false, "007", "7")]
        [InlineData(false, "00.5", "0.5")]
        [InlineData(false, "000", "0")]
        [InlineData(false, ".", "0")]
        public void TextIsCleanedAsTheDialogsSetItUp(bool only_integer, string typed, string expected)
        {
            // Starting from "5" ensures the assignment below is a real change of text.
            NumberTextBox box = new NumberTextBox { OnlyInteger = only_integer, Text = "5" };
            box.Text = typed;
            Assert.Equal(expected, box.Text);
        }

        [Fact]
        public void UsedLimitClampsToMaxAndMin()
        {
            NumberTextBox box = new NumberTextBox { MaxValue = 255, MinValue = 1, OnlyInteger = true, UsedLimit = true };
            box.Text = "300";
            Assert.Equal("255", box.Text);
            box.Text = "0";
            Assert.Equal("1", box.Text);
            box.OnlyInteger = false;
            // "." first becomes 0, which the minimum of 1 then raises to 1.
            box.Text = ".";
            Assert.Equal("1", box.Text);
        }

        [Fact]
        public void DigitsTypedIntoAClearedBoxReplaceTheZero()
        {
            NumberTextBox box = new NumberTextBox { Text = "5" };
            // Emptying the box leaves "0". The following typed digit replaces it, so the result is
            // "12" and not "012".
            box.Text = "";
            box.SelectedText = "1";
            box.SelectedText = "2";
            Assert.Equal("12", box.Text);
        }

        [Fact]
        public void KeysOtherThanDigitsAndOnePointAreRefused()
        {
            KeyProbe box = new KeyProbe();
            Assert.False(box.Refuses('5'));
            Assert.False(box.Refuses('\b'));
            Assert.True(box.Refuses('x'));
            // A fresh box refuses the point too.
            Assert.True(box.Refuses('.'));
            box.Text = "1.5";
            // A second point is refused once the text already has one.
            Assert.True(box.Refuses('.'));
            box.Text = "1";
            Assert.False(box.Refuses('.'));
            box.OnlyInteger = true;
            Assert.True(box.Refuses('.'));
        }
    }
}
