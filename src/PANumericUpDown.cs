using System;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;

namespace QuakeWarsPowerAdmin
{
    	/// <summary>
    	/// NumericUpDown bound to a console variable.
    	/// </summary>
    	public class PANumericUpDown : System.Windows.Forms.NumericUpDown, IPAControl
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

        		public PANumericUpDown()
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
					// The server writes numbers with '.' as decimal point, whatever the local
					// culture is. A text that is not a number throws. Values outside the range are
					// clamped, for example 40 becomes 32 when Maximum is 32.
					decimal value = decimal.Parse(val.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
					if (value < this.Minimum)
						value = this.Minimum;
					if (value > this.Maximum)
						value = this.Maximum;

					this.Value = value;
        		}

        		public override string ToString()
        		{
            			// Produces "name value" with '.' as decimal point, for example
            			// "bot_minClients -1" or "g_warmup 0.5".
            			return cvar + " " + this.Value.ToString(CultureInfo.InvariantCulture);
        		}

    	}
}
