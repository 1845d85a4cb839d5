/*
 * A tree node for the drive explorer that carries display strings for size, file system, start and
 * label alongside its text, and refuses empty text.
 */
using System;

namespace FileRecoveryWizard
{
    public class MyNode : _explorer.Tree.Node
    {
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Null and empty text both raise ArgumentNullException, so callers must supply a
                // nonempty string.
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentNullException();
                base.Text = value ;               
            }
        }

        /// <summary>
        /// The extra strings default to empty rather than null.
        /// </summary>
        private string _size ="";
        public string Size
        {
            get { return _size; }
            set { _size = value; }
        }

        private string _fs = "";
        public string FS
        {
            get { return _fs; }
            set { _fs = value; }
        }

        private string _start = "";
        public string Start
        {
            get { return _start; }
            set { _start = value; }
        }
        private string _label ="" ;
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        public MyNode(string text)
            : base(text)
        {
        }
    }
}
