using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace QuakeWarsPowerAdmin
{
    	/// <summary>
    	/// CheckBox bound to a console variable.
    	/// </summary>
    	public class PACheckbox : System.Windows.Forms.CheckBox, IPAControl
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

        		public PACheckbox()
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
                				// Surrounding whitespace is trimmed so the variable name matches
                				// however it was typed. A null value throws here.
                				cvar = value.Trim();
            			}
        		}

        		public void SetCVar( string val )
        		{
					// Only the value "1" checks the box; "0" and any other text clear it.
					this.Checked = val.Trim() == "1";
        		}

        		public override string ToString()
        		{
            			// Produces "name 0" or "name 1", for example "es_allowTitan 1".
            			return cvar + " " + (this.Checked ? "1" : "0");
        		}

    	}
}
