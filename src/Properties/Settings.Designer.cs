namespace QuakeWarsPowerAdmin.Properties
{
    /// <summary>
    /// The program's user settings. Every setting is of user scope, because every one is written
    /// at runtime; they are saved with Save() when the main window closes.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoExternalIP
        {
            get
            {
                return ((bool)(this["AutoExternalIP"]));
            }
            set
            {
                this["AutoExternalIP"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoConnectUcon
        {
            get
            {
                return ((bool)(this["AutoConnectUcon"]));
            }
            set
            {
                this["AutoConnectUcon"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool StopServerButton
        {
            get
            {
                return ((bool)(this["StopServerButton"]));
            }
            set
            {
                this["StopServerButton"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AskBeforeOverWriteRemoteCfg
        {
            get
            {
                return ((bool)(this["AskBeforeOverWriteRemoteCfg"]));
            }
            set
            {
                this["AskBeforeOverWriteRemoteCfg"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AskExecLocalCfg
        {
            get
            {
                return ((bool)(this["AskExecLocalCfg"]));
            }
            set
            {
                this["AskExecLocalCfg"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AskServerRestart
        {
            get
            {
                return ((bool)(this["AskServerRestart"]));
            }
            set
            {
                this["AskServerRestart"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AskExecRemoteCfg
        {
            get
            {
                return ((bool)(this["AskExecRemoteCfg"]));
            }
            set
            {
                this["AskExecRemoteCfg"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool WarnRanked
        {
            get
            {
                return ((bool)(this["WarnRanked"]));
            }
            set
            {
                this["WarnRanked"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UconPortRandom
        {
            get
            {
                return ((bool)(this["UconPortRandom"]));
            }
            set
            {
                this["UconPortRandom"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ChatINConsole
        {
            get
            {
                return ((bool)(this["ChatINConsole"]));
            }
            set
            {
                this["ChatINConsole"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AltConsoleTheme
        {
            get
            {
                return ((bool)(this["AltConsoleTheme"]));
            }
            set
            {
                this["AltConsoleTheme"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool pbprefix
        {
            get
            {
                return ((bool)(this["pbprefix"]));
            }
            set
            {
                this["pbprefix"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ErrorMessagesConsole
        {
            get
            {
                return ((bool)(this["ErrorMessagesConsole"]));
            }
            set
            {
                this["ErrorMessagesConsole"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool GlobalStats
        {
            get
            {
                return ((bool)(this["GlobalStats"]));
            }
            set
            {
                this["GlobalStats"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PlayerListAltRows
        {
            get
            {
                return ((bool)(this["PlayerListAltRows"]));
            }
            set
            {
                this["PlayerListAltRows"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool QuickHelp
        {
            get
            {
                return ((bool)(this["QuickHelp"]));
            }
            set
            {
                this["QuickHelp"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CheckVersion
        {
            get
            {
                return ((bool)(this["CheckVersion"]));
            }
            set
            {
                this["CheckVersion"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LoadProfileAtStartup
        {
            get
            {
                return ((bool)(this["LoadProfileAtStartup"]));
            }
            set
            {
                this["LoadProfileAtStartup"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IrcAtStartup
        {
            get
            {
                return ((bool)(this["IrcAtStartup"]));
            }
            set
            {
                this["IrcAtStartup"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PingServer
        {
            get
            {
                return ((bool)(this["PingServer"]));
            }
            set
            {
                this["PingServer"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NoUpdateOnInactive
        {
            get
            {
                return ((bool)(this["NoUpdateOnInactive"]));
            }
            set
            {
                this["NoUpdateOnInactive"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RemoveBinds
        {
            get
            {
                return ((bool)(this["RemoveBinds"]));
            }
            set
            {
                this["RemoveBinds"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FastRefresh
        {
            get
            {
                return ((bool)(this["FastRefresh"]));
            }
            set
            {
                this["FastRefresh"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OldEncoding
        {
            get
            {
                return ((bool)(this["OldEncoding"]));
            }
            set
            {
                this["OldEncoding"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ForceRanked
        {
            get
            {
                return ((bool)(this["ForceRanked"]));
            }
            set
            {
                this["ForceRanked"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IrcRconAccess
        {
            get
            {
                return ((bool)(this["IrcRconAccess"]));
            }
            set
            {
                this["IrcRconAccess"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SimplePlayerList
        {
            get
            {
                return ((bool)(this["SimplePlayerList"]));
            }
            set
            {
                this["SimplePlayerList"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool autoUpdatePlayerList
        {
            get
            {
                return ((bool)(this["autoUpdatePlayerList"]));
            }
            set
            {
                this["autoUpdatePlayerList"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public decimal AutoPlayerListUpdateSeconds
        {
            get
            {
                return ((decimal)(this["AutoPlayerListUpdateSeconds"]));
            }
            set
            {
                this["AutoPlayerListUpdateSeconds"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Profile
        {
            get
            {
                return ((string)(this["Profile"]));
            }
            set
            {
                this["Profile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IRCServer
        {
            get
            {
                return ((string)(this["IRCServer"]));
            }
            set
            {
                this["IRCServer"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6667")]
        public int IRCPort
        {
            get
            {
                return ((int)(this["IRCPort"]));
            }
            set
            {
                this["IRCPort"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IrcCannel
        {
            get
            {
                return ((string)(this["IrcCannel"]));
            }
            set
            {
                this["IrcCannel"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ChannelPw
        {
            get
            {
                return ((string)(this["ChannelPw"]));
            }
            set
            {
                this["ChannelPw"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("33333")]
        public string UconExternalPort
        {
            get
            {
                return ((string)(this["UconExternalPort"]));
            }
            set
            {
                this["UconExternalPort"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("58935")]
        public string UconCommandPort
        {
            get
            {
                return ((string)(this["UconCommandPort"]));
            }
            set
            {
                this["UconCommandPort"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UconUsername
        {
            get
            {
                return ((string)(this["UconUsername"]));
            }
            set
            {
                this["UconUsername"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UconPassword
        {
            get
            {
                return ((string)(this["UconPassword"]));
            }
            set
            {
                this["UconPassword"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UconExternalIp
        {
            get
            {
                return ((string)(this["UconExternalIp"]));
            }
            set
            {
                this["UconExternalIp"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point UconPosition
        {
            get
            {
                return ((global::System.Drawing.Point)(this["UconPosition"]));
            }
            set
            {
                this["UconPosition"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point MainPosition
        {
            get
            {
                return ((global::System.Drawing.Point)(this["MainPosition"]));
            }
            set
            {
                this["MainPosition"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("203.0.113.10")]
        public string ProgsHost
        {
            get
            {
                return ((string)(this["ProgsHost"]));
            }
            set
            {
                this["ProgsHost"] = value;
            }
        }
    }
}
