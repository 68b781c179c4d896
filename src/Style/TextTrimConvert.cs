/*
 * A one-way binding converter that takes a Button or TextBlock and returns Visible when its text,
 * measured as one line, is wider than the control's width minus its left and right padding. For
 * null, for any other type and for any exception it returns Collapsed. This lets a tooltip or
 * marker appear only when text is cut off.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;


namespace FWUpdateHelper.Style
{
    /// <summary>
    /// 功能：用于自动检测文本是否被截取。若被截取返回True
    /// 使用时，必须将转换器（Converter）的Visibility（可视性）绑定
    /// 适用于Button控件和TextBlock控件
    /// </summary>
    public class TextTrimConvert : IValueConverter
    {
        #region --IValueConverter.Convert 数据转换器-------------
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return Visibility.Collapsed;
                }

                bool _trimed = false;
                // This is an exact type match, so subclasses of Button or TextBlock fall through
                // with _trimed false and return Collapsed.
                if (value.GetType() == typeof(Button))
                {
                    Button _btn = (Button)value;
                    _trimed = IsTextTrimmed(_btn);
                }
                else if (value.GetType() == typeof(TextBlock))
                {
                    TextBlock _txtblk = (TextBlock)value;
                    _trimed = IsTextTrimmed(_txtblk);
                }

                if (_trimed == true)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
            catch (Exception)
            {
                // One example is a Button whose Content is not a string. It gives FormattedText a
                // null text, which throws, and the converter ends up here with Collapsed.
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Only one-way bindings are supported; converting back always gives null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
        #endregion

        #region --判断是否截取的方法----------------
        /// <summary>
        /// 判断被截取方法（Button控件）
        /// </summary>
        /// <param name="btn"></param>
        /// <returns></returns>
        private bool IsTextTrimmed(Button btn)
        {
            Typeface _typeface = new Typeface(btn.FontFamily, btn.FontStyle, btn.FontWeight, btn.FontStretch);
            FormattedText _ft = new FormattedText(
              btn.Content as string,//不同的：判断文本框，代替为：textBox.Text；判断TextBlock，代替为：txtblk.Text
              Thread.CurrentThread.CurrentCulture,
              btn.FlowDirection,//FlowDirection
              _typeface,
              btn.FontSize,
              btn.Foreground);
            //判断被截取
            return _ft.Width > (btn.ActualWidth - btn.Padding.Left - btn.Padding.Right);
        }

        /// <summary>
        /// 判断被截取方法（TextBlock控件）
        /// </summary>
        /// <param name="txtblk"></param>
        /// <returns></returns>
        private bool IsTextTrimmed(TextBlock txtblk)
        {
            Typeface _typeface = new Typeface(txtblk.FontFamily, txtblk.FontStyle, txtblk.FontWeight,txtblk.FontStretch);
            FormattedText _ft = new FormattedText(
              txtblk.Text,//不同的：判断文本框，代替为：textBox.Text；判断TextBlock，代替为：txtblk.Text
              Thread.CurrentThread.CurrentCulture,
              txtblk.FlowDirection,//FlowDirection
              _typeface,
              txtblk.FontSize,
              txtblk.Foreground);
            //判断被截取
            return _ft.Width > (txtblk.ActualWidth - txtblk.Padding.Left - txtblk.Padding.Right);
        }
        #endregion
    }
}
