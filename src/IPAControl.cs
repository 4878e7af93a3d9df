/*
 * Declares the contract for controls that hold a CVar value and can set it.
 */
using System.Windows.Forms;
using QuakeWarsPowerAdmin.Properties;
using Meebey.SmartIrc4net;


namespace QuakeWarsPowerAdmin
{
    interface IPAControl
    {
        string CVar { get; set; }
        void SetCVar(string val);
    }
    
}
