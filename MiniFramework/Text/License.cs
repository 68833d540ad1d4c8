namespace MiniFramework.Text
{
    /// <summary>
    /// A software licence: its names and its full text.
    /// </summary>
    public class License
    {
        /// <summary>
        /// Nothing is checked: null names or text are kept as given.
        /// </summary>
        public License(string shortName, string fullName, string text)
        {
            ShortName = shortName;
            FullName = fullName;
            Text = text;
        }

        /// <summary>
        /// The about box shows it after "Distributed under the ", so it should read as a noun
        /// phrase.
        /// </summary>
        public string FullName { get; private set; }

        public string ShortName { get; private set; }

        public string Text { get; private set; }
    }

    /// <summary>
    /// The licences that a program's configuration may name by property.
    /// </summary>
    public static class Licenses
    {
        /// <summary>
        /// In a verbatim string a quote is written twice, and the line breaks stay in the text.
        /// </summary>
        private static readonly License mit = new License("MIT", "MIT License",
@"Permission is hereby granted, free of charge, to any person obtaining a copy
of this software and associated documentation files (the ""Software""), to deal
in the Software without restriction, including without limitation the rights
to use, copy, modify, merge, publish, distribute, sublicense, and/or sell
copies of the Software, and to permit persons to whom the Software is
furnished to do so, subject to the following conditions:

The above copyright notice and this permission notice shall be included in all
copies or substantial portions of the Software.

THE SOFTWARE IS PROVIDED ""AS IS"", WITHOUT WARRANTY OF ANY KIND, EXPRESS OR
IMPLIED, INCLUDING BUT NOT LIMITED TO THE WARRANTIES OF MERCHANTABILITY,
FITNESS FOR A PARTICULAR PURPOSE AND NONINFRINGEMENT. IN NO EVENT SHALL THE
AUTHORS OR COPYRIGHT HOLDERS BE LIABLE FOR ANY CLAIM, DAMAGES OR OTHER
LIABILITY, WHETHER IN AN ACTION OF CONTRACT, TORT OR OTHERWISE, ARISING FROM,
OUT OF OR IN CONNECTION WITH THE SOFTWARE OR THE USE OR OTHER DEALINGS IN THE
SOFTWARE.");

        /// <summary>
        /// Always the same instance, so a licence can be compared by reference.
        /// </summary>
        public static License Mit
        {
            get { return mit; }
        }
    }
}
