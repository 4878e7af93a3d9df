/*
 * Holds a console variable name and an item index for a combo box, and reports both as one text
 * line. CVar stores the name trimmed, SetCVar selects an item from a numeric string, and ToString
 * joins the name and the current selection.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace QuakeWarsPowerAdmin
{
    	/// <summary>
    	/// ComboBox bound to a console variable.
    	/// </summary>
    	public class PAComboBox : System.Windows.Forms.ComboBox, IPAControl
    	{
        		private System.ComponentModel.IContainer components;
    
        		protected string cvar;

        		protected override void Dispose( bool disposing )
        		{
            			if( disposing )
            			{
                				if(components != null)
                				{
                    					components.Dispose();
                				}
            			}
            			base.Dispose( disposing );
        		}
    
        		#region Component Designer generated code
        		/// <summary> 
        		/// Required method for Designer support - do not modify 
        		/// the contents of this method with the code editor.
        		/// </summary>
        		private void InitializeComponent()
        		{
            			components = new System.ComponentModel.Container();
        		}
        		#endregion

        		public PAComboBox()
        		{
            			// required to support designer
            			InitializeComponent();

						cvar = string.Empty;
        		}

        		public string CVar
        		{
            			get
            			{
                				return cvar;
            			}
            			set
            			{
                				// Setting null throws, because Trim is called on the value;
                				// surrounding spaces are dropped, so "  a  " is stored as "a".
                				cvar = value.Trim();
            			}
        		}

        		public void SetCVar( string val )
        		{
					// int.Parse throws on text that is not an integer; the parsed value is clamped
					// into the item range, so with three items "7" selects 2 and "-4" selects 0.
					// With no items, the two checks leave -1, which clears the selection.
					int index = int.Parse(val);
					if (index < 0)
						index = 0;
					if (index >= this.Items.Count)
						index = this.Items.Count - 1;
					
					this.SelectedIndex = index;
        		}

        		public override string ToString()
        		{
            			// With name "a" and the second item selected this returns "a 1"; with
            			// nothing selected it returns "a -1".
            			return cvar + " " + this.SelectedIndex.ToString();
        		}

    	}
}
