/*
 * Loads server cvar values into the controls of the form's Advanced, Server and Advanced 2 pages.
 * Background workers query cvars off the UI thread and return name/reply pairs as an ArrayList.
 * Each RunWorkerCompleted handler then applies those pairs on the UI thread: it clamps numbers,
 * raises the shared cvarError flag on "Error" replies and prompts the admin when a value fails to
 * parse. With FastRefresh off, each completed handler starts the next page and the last one calls
 * getPunkbuster. With it on, each calls CursorReady, which sets cursorReady once four workers are
 * idle. Small toolbar, timer and menu handlers follow.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace QuakeWarsPowerAdmin
{
    public partial class FormEasyRemote : System.Windows.Forms.Form
    {
        #region Loading Cvar Values
        //*********************************************************
        //Advanced 1 Page
        //********************************************************
        private void backgroundWorkerRefreshAdvanced_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The worker's result is an ArrayList of cvarListItem, one per queried cvar. Each
            // entry is matched by name, and unknown names fall through to the default case.
            ArrayList results = (ArrayList)e.Result;
            // A fixed en-US culture makes decimal.Parse expect '.' as the decimal point whatever
            // the Windows locale is. For example, "0.5" parses as 0.5 even on a machine set to a
            // comma-decimal culture.
            NumberFormatInfo nfi = (new CultureInfo("en-US", false)).NumberFormat;
            // Entries are handled in list order, which is the order the worker queried them, so
            // the order of the case labels below has no effect. A name that appears twice in the
            // list is simply applied twice, and the later reply decides what the control shows.
            foreach (QuakeWarsPowerAdmin.Tools.cvarListItem entry in results)
            {
                // A parse or assignment failure on one entry shows the Abort/Retry/Ignore prompt
                // for that entry only. Entries already applied keep their new values.
                try { 
                // The match on entry.Cvar is exact and case-sensitive. A cvar returned under a
                // different spelling or case reaches the default branch and is dropped without a
                // message and without setting cvarError.
                switch (entry.Cvar)
                {
                    // The sentinel string "Error" means the server read failed. The control is
                    // left as it was and only cvarError is raised.
                    case "si_teamForceBalance":
                        // Every boolean checkbox on this page follows one rule: only the exact
                        // reply "1" checks the box. Anything else, such as "0", "", " 1" or "1.0",
                        // unchecks it. The comparison itself cannot throw, so a strange boolean
                        // reply never reaches the prompt through parsing.
                        if (entry.Response != "Error")
                            checkBoxAutoteam.Checked = (entry.Response == "1" ? true : false);
                        else
                            cvarError = true;
                        break;
                    // A reply other than "1" clears a box that was checked before the refresh, so
                    // each refresh overwrites whatever state the box had with the server's value.
                    case "si_spectators":
                        if (entry.Response != "Error")
                            checkBoxSpectrators.Checked = (entry.Response == "1" ? true : false);
                        else
                            cvarError = true;
                        break;
                    case "g_warmupDamage":
                        if (entry.Response != "Error")
                            checkBoxWarmupDamage.Checked  = (entry.Response == "1" ? true : false);
                        else
                            cvarError = true;
                        break;
                    case "si_teamDamage":
                        if (entry.Response != "Error")
                            checkBoxTeamDamage.Checked = (entry.Response == "1" ? true : false);
                        else
                            cvarError = true;
                        break;
                    // This mapping is inverted, because the cvar disables proficiency while the
                    // box shows it as enabled. A reply of "1" unchecks checkBoxProficiency, and
                    // any other reply, including "0" or "", checks it. Keep this inversion in mind
                    // when the box is mapped back to the cvar.
                    case "si_noProficiency":
                        if (entry.Response != "Error")
                            checkBoxProficiency.Checked = (entry.Response == "1" ? false : true);
                        else
                            cvarError = true;
                        break;
                    // From g_xpSave down to si_gameReviewReadyWait, each cvar drives exactly one
                    // checkbox. A failed read leaves only that box at its prior state and sets
                    // cvarError, which nothing in these handlers ever clears.
                    case "g_xpSave":
                        if (entry.Response != "Error")
                            checkBoxSaveXP.Checked = (entry.Response == "1" ? true : false);
                        else
                            cvarError = true;
                        break;
                    // Unlike si_noProficiency, si_disableVoting is not inverted. A reply of "1"
                    // checks checkBoxDisableVoting, so the box shows voting as disabled.
                    case "si_disableVoting":
                        if (entry.Response != "Error")
                            checkBoxDisableVoting.Checked = (entry.Response == "1" ? true : false);
                        else
                            cvarError = true;
                        break;
                    case "g_muteSpecs":
                        if (entry.Response != "Error")
                            checkBoxMuteSpectators.Checked = (entry.Response == "1" ? true : false);
                        else
                            cvarError = true;
                        break;
                    case "si_disableGlobalChat":
                        if (entry.Response != "Error")
                            checkBoxDisableGlobalChat.Checked = (entry.Response == "1" ? true : false);
                        else
                            cvarError = true;
                        break;
                    case "si_allowLateJoin":
                        if (entry.Response != "Error")
                            checkBoxAllowLateJoin.Checked = (entry.Response == "1" ? true : false);
                        else
                            cvarError = true;
                        break;
                    case "g_execMapConfigs":
                        if (entry.Response != "Error")
                            checkBoxExecMapCfg.Checked = (entry.Response == "1" ? true : false);
                        else
                            cvarError = true;
                        break;
                    case "si_gameReviewReadyWait":
                        if (entry.Response != "Error")
                            checkBoxReviewReady.Checked = (entry.Response == "1" ? true : false);
                        else
                            cvarError = true;
                        break;
                    // The four g_allowComplaint_* cvars each drive their own checkbox with the
                    // same "1" test. One failing read leaves only its own box stale, and the other
                    // three still update.
                    case "g_allowComplaint_charge":
                        if (entry.Response != "Error")
                            checkBoxComplaintCharge.Checked = (entry.Response == "1" ? true : false);
                        else
                            cvarError = true;
                        break;
                    case "g_allowComplaint_explosives":
                        if (entry.Response != "Error")
                            checkBoxComplaintExplosives.Checked = (entry.Response == "1" ? true : false);
                        else
                            cvarError = true;
                        break;
                    case "g_allowComplaint_firesupport":
                        if (entry.Response != "Error")
                            checkBoxComplaintFireSupport.Checked = (entry.Response == "1" ? true : false);
                        else
                            cvarError = true;
                        break;
                    case "g_allowComplaint_vehicles":
                        if (entry.Response != "Error")
                            checkBoxComplaintVehicles.Checked = (entry.Response == "1" ? true : false);
                        else
                            cvarError = true;
                        break;
                    case "si_readyPercent":
                        if (entry.Response != "Error")
                        {
                            // The value is clamped before it reaches the control, because setting
                            // NumericUpDown.Value outside its Minimum/Maximum throws. That throw
                            // would land in the catch and prompt the admin. For example, "150"
                            // becomes 100 and "-5" becomes 0.
                            decimal tmpRP = decimal.Parse(entry.Response, nfi);
                            if (tmpRP < 0)
                                tmpRP = 0;
                            if (tmpRP > 100)
                                tmpRP = 100;
                            // The fraction survives the clamp, so "50.5" is passed to the control
                            // as 50.5, while "abc" fails inside decimal.Parse before the control
                            // is touched.
                            numericUpDownReadyPercent.Value = tmpRP;
                        }
                        else
                            cvarError = true;
                        break;
                    // g_autoReadyPercent uses the same en-US decimal parse and the same 0..100
                    // clamp as si_readyPercent. For example, "120" is shown as 100 and "-3" is
                    // shown as 0.
                    case "g_autoReadyPercent":
                        if (entry.Response != "Error")
                        {
                            decimal tmpAutoRP = decimal.Parse(entry.Response, nfi);
                            if (tmpAutoRP < 0)
                                tmpAutoRP = 0;
                            if (tmpAutoRP > 100)
                                tmpAutoRP = 100;
                            numericUpDownAutoReadyPercent.Value = tmpAutoRP;
                        }
                        else
                            cvarError = true;
                        break;
                    case "g_autoReadyWait":
                        if (entry.Response != "Error")
                        {
                            decimal tmpAutoRW = decimal.Parse(entry.Response, nfi);
                            if (tmpAutoRW < 0)
                                tmpAutoRW = 0;
                            // The same 0..100 range is used here as for the two percentage cvars.
                            if (tmpAutoRW > 100)
                                tmpAutoRW = 100;
                            numericUpDownAutoReadyWait.Value = tmpAutoRW;
                        }
                        else
                            cvarError = true;
                        break;
                    case "g_votePassPercentage":
                        if (entry.Response != "Error")
                        {
                            // No clamp is applied here. A value outside the control's range
                            // throws, and the entry goes to the Abort/Retry/Ignore prompt.
                            numericUpDownVotePercent.Value = decimal.Parse(entry.Response, nfi);
                        }
                        else
                            cvarError = true;
                        break;
                    case "g_complaintLimit":
                        if (entry.Response != "Error")
                        {
                            // Int32.Parse rejects a fractional reply such as "3.5", which also
                            // ends in the prompt.
                            int tmpComplaintLimit = Int32.Parse(entry.Response);
                            // Negative replies are raised to 0 and large ones are cut to 100: "-2"
                            // shows 0 and "250" shows 100. A number too large for int, such as
                            // "3000000000", fails in Int32.Parse with an OverflowException
                            // instead, and that entry reaches the prompt.
                            if (tmpComplaintLimit < 0)
                                tmpComplaintLimit = 0;
                            if (tmpComplaintLimit > 100)
                                tmpComplaintLimit = 100;
                            // The int is widened implicitly to decimal for NumericUpDown.Value, so
                            // no precision is lost in the assignment.
                            numericUpDownComplaintLimit.Value = tmpComplaintLimit;
                        }
                        else
                            cvarError = true;
                        break;
                    // This uses the same integer parse and the same 0..100 clamp as
                    // g_complaintLimit, applied to the unique-complaint box, so "7" shows 7 and
                    // "500" shows 100.
                    case "g_complaintGUIDLimit":
                        if (entry.Response != "Error")
                        {
                            int tmpComplaint = Int32.Parse(entry.Response);
                            if (tmpComplaint < 0)
                                tmpComplaint = 0;
                            if (tmpComplaint > 100)
                                tmpComplaint = 100;
                            numericUpDownUniqueComplaintLimit.Value = tmpComplaint;
                        }
                        else
                            cvarError = true;
                        break;
                    case "g_maxPlayerWarnings":
                        if (entry.Response != "Error")
                        {
                            // This is the same pattern again for the warning limit: "5" shows 5,
                            // "-1" shows 0 and "5.5" is rejected by Int32.Parse.
                            int tmpmaxPlayerWarnings = Int32.Parse(entry.Response);
                            if (tmpmaxPlayerWarnings < 0)
                                tmpmaxPlayerWarnings = 0;
                            if (tmpmaxPlayerWarnings > 100)
                                tmpmaxPlayerWarnings = 100;
                            numericUpDownWarningLimit.Value = tmpmaxPlayerWarnings;
                        }
                        else
                            cvarError = true;
                        break;
                    // The warmup length is parsed as a decimal with the en-US format. A reply such
                    // as "1.5" is therefore accepted here, unlike the integer cvars above, which
                    // reject it.
                    case "g_warmup":
                        if (entry.Response != "Error")
                        {
                            decimal tmpWU = decimal.Parse(entry.Response, nfi);
                            if (tmpWU < 0)
                                tmpWU = 0;
                            // Time-like values are capped at 9999. For example, "12000" is shown
                            // as 9999.
                            if (tmpWU > 9999)
                                tmpWU = 9999;
                            numericUpDownWarmupLength.Value = tmpWU;
                        }
                        else
                            cvarError = true;
                        break;
                    // The review pause is parsed and clamped exactly like g_warmup: "-10" shows 0
                    // and "20000" shows 9999.
                    case "g_gameReviewPause":
                        if (entry.Response != "Error")
                        {
                            decimal tmpGRP = decimal.Parse(entry.Response, nfi);
                            if (tmpGRP < 0)
                                tmpGRP = 0;
                            if (tmpGRP > 9999)
                                tmpGRP = 9999;
                            // The control is set before ircFrm. If the ircFrm line throws,
                            // numericUpDownReviewPause already shows the new value when the prompt
                            // appears.
                            numericUpDownReviewPause.Value = tmpGRP;
                            // The clamped pause is also handed to ircFrm, so both forms use the
                            // same number.
                            ircFrm.reviewPause = tmpGRP;
                        }
                        else
                            cvarError = true;
                        break;
                    // Replies for names that have no case here are ignored and do not set
                    // cvarError.
                    default:
                        break;
                }
                }
                catch
                {
                    // Abort and Retry both disconnect and return at once. The remaining entries
                    // are not applied and the next refresh step is never started. Ignore continues
                    // with the next entry.
                    switch (MessageBox.Show("Error on prase cvar " + entry.Cvar + " with value " + entry.Response + "\n", "QW Power Admin", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning))
                    {
                        // Neither Abort nor Retry calls CursorReady. In FastRefresh mode, this
                        // handler therefore does not set cursorReady after either of those
                        // choices.
                        case DialogResult.Abort:
                            disconnect();
                            return;
                        case DialogResult.Retry:
                            disconnect();
                            // Retry relies on timerRefreshSettings to start a fresh refresh after
                            // the disconnect.
                            timerRefreshSettings.Start();
                            return;
                        // Ignore leaves the failed entry's control at its previous value and moves
                        // on to the next entry. The catch does not set cvarError, so a parse
                        // failure is reported only through the prompt and never through that flag.
                        case DialogResult.Ignore:
                            break; 
                    }
                }
            }
            // Without FastRefresh the refresh is a chain: Advanced, then Server, then Advanced2,
            // then Punkbuster. Each step starts the next from its completed handler, so the reads
            // never overlap.
            if (QuakeWarsPowerAdmin.Properties.Settings.Default.FastRefresh == false)
            {
                // The IsBusy check avoids the InvalidOperationException that RunWorkerAsync throws
                // on a worker that is already running.
                if (backgroundWorkerServer.IsBusy == false)
                    backgroundWorkerServer.RunWorkerAsync();
            }
            else
            {
                // With FastRefresh the chain stops after this page, and the cursor is released
                // once no worker is busy.
                CursorReady();
            }
        }

        //*********************************************************
        //Server Page
        //********************************************************
        private void backgroundWorkerServer_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // This runs on the worker thread. It only queries the server and collects replies. All
            // control updates wait for the completed handler on the UI thread.
            ArrayList CvarToGet = new ArrayList();
            // The replies are stored as they were returned, including the "Error" sentinel. DoWork
            // does no parsing, so a malformed value cannot fail here and is only interpreted in
            // the completed handler.
            QuakeWarsPowerAdmin.Tools.cvarListItem cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();

            //Server Information
            cvarLI.Cvar = "si_name";
            // Each GetVar call blocks until the server answers, so the cvars are fetched one after
            // another in this order.
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            // A new item is created for every cvar; the ArrayList stores a boxed copy of the
            // struct, so reusing one item, as the other DoWork methods do, would work as well.
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            // Each Cvar string queried here must match a case label in
            // backgroundWorkerServer_RunWorkerCompleted exactly, or the reply is fetched and then
            // ignored. All twenty-seven names queried on this page currently have a label.
            cvarLI.Cvar = "si_version";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_maxplayers";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_minPlayers";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_needPass";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "g_password";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_privateClients";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "g_privatePassword";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_timelimit";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_pure";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "net_LANServer";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_motd_1";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_motd_2";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_motd_3";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_motd_4";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_adminname";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_email";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_irc";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_website";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            // net_serverDownload is queried before net_httpServerPort. The completed handler
            // therefore disables the port box first, and only then does the port box receive its
            // value and colour.
            cvarLI.Cvar = "net_serverDownload";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            // net_serverDlTable is kept as raw text. The completed handler only tests it against
            // "*".
            cvarLI.Cvar = "net_serverDlTable";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "net_httpServerPort";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            // Two URL cvars end up on the same text box: this one becomes its Text, and
            // net_httpServerBaseURL, queried next, becomes its Tag.
            cvarLI.Cvar = "net_serverDlBaseURL";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "net_httpServerBaseURL";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "net_httpServerGlobalBW";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "net_httpServerPlayerBW";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_serverURL";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);

            // The list becomes e.Result and is read back in
            // backgroundWorkerServer_RunWorkerCompleted.
            e.Result = CvarToGet;
        }

        /// <summary>
        /// This handler follows the same structure as the Advanced handler. The list built by
        /// backgroundWorkerServer_DoWork is applied entry by entry, "Error" replies only raise
        /// cvarError, and any exception goes to the prompt.
        /// </summary>
        private void backgroundWorkerServer_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // e.Result holds the ArrayList that was assigned at the end of
            // backgroundWorkerServer_DoWork.
            ArrayList results = (ArrayList)e.Result;
            // A new en-US NumberFormatInfo is built for each completion. Passing false as
            // useUserOverride ignores any customised separators in the user's settings, so '.'
            // stays the decimal point even for a user whose own culture is en-US with a changed
            // symbol.
            NumberFormatInfo nfi = (new CultureInfo("en-US", false)).NumberFormat;
            foreach (QuakeWarsPowerAdmin.Tools.cvarListItem entry in results)
            {
                try
                {
                    switch (entry.Cvar)
                    {
                        // An empty name reply clears both the text box and servername. Only the
                        // literal "Error" leaves both of them untouched.
                        case "si_name":
                            if (entry.Response != "Error")
                            {
                                textBoxServername.Text = entry.Response;
                                // The server name is also kept in the servername field, apart from
                                // the editable text box.
                                servername = entry.Response;
                            }
                            else
                                cvarError = true;
                            break;
                        // The label text is always the caption "Version", then fixed spacing, then
                        // the raw reply. The reply is not checked or reformatted.
                        case "si_version":
                            if (entry.Response != "Error")
                                labelServerVersion.Text = "Version              " + entry.Response;
                            else
                                cvarError = true;
                            break;
                        // The maximum player count is not clamped. A reply outside
                        // numericUpDownMaxplayers' range throws and ends in the prompt, and a
                        // fractional reply such as "24.0" already fails in Int32.Parse.
                        case "si_maxplayers":
                            if (entry.Response != "Error")
                                numericUpDownMaxplayers.Value = Int32.Parse(entry.Response);
                            else
                                cvarError = true;
                            break;
                        case "si_minPlayers":
                            if (entry.Response != "Error")
                            {
                                // Minimum players is clamped to 0..32. For example, "40" becomes
                                // 32.
                                int minPL = Int32.Parse(entry.Response);
                                if (minPL < 0)
                                    minPL = 0;
                                if (minPL > 32)
                                    minPL = 32;
                                numericUpDownMinPlayers.Value = minPL;
                            }
                            else
                                cvarError = true;
                            break;
                        // Only "1" ticks checkBoxUsePW. The password text is filled separately
                        // from g_password, so the box and the text box can disagree, for example a
                        // stored password shown next to an unticked box when si_needPass is "0".
                        case "si_needPass":
                            if (entry.Response != "Error")
                                checkBoxUsePW.Checked = (entry.Response == "1" ? true : false);
                            else
                                cvarError = true;
                            break;
                        // The password reply is copied verbatim into textBoxPass, and an empty
                        // reply clears the box. A password that is literally "Error" can never be
                        // shown, because it is read as a failed query.
                        case "g_password":
                            if (entry.Response != "Error")
                                textBoxPass.Text = entry.Response;
                            else
                                cvarError = true;
                            break;
                        case "si_privateClients":
                            if (entry.Response != "Error")
                            {
                                // The private slot cap depends on ranked: at most 4 when ranked,
                                // otherwise 32. For example, "6" shows as 4 on a ranked server and
                                // as 6 otherwise.
                                if (ranked == true)
                                {
                                    // The parse is repeated in both branches, and only the upper
                                    // bound differs. A negative reply such as "-3" becomes 0
                                    // whichever branch runs.
                                    int privpl = Int32.Parse(entry.Response);
                                    if (privpl < 0)
                                        privpl = 0;
                                    if (privpl > 4)
                                        privpl = 4;
                                    numericUpDownPrivateSlots.Value = privpl;
                                }
                                else
                                {
                                    int privpl = Int32.Parse(entry.Response);
                                    if (privpl < 0)
                                        privpl = 0;
                                    if (privpl > 32)
                                        privpl = 32;
                                    numericUpDownPrivateSlots.Value = privpl;
                                }
                            }
                            else
                                cvarError = true;
                            break;
                        // The private password is copied as it stands, with the same "Error" rule
                        // as g_password.
                        case "g_privatePassword":
                            if (entry.Response != "Error")
                                textBoxPrivatePass.Text = entry.Response;
                            else
                                cvarError = true;
                            break;
                        // The time limit uses the decimal parse and the 0..9999 clamp shared with
                        // the other time values: "30" shows 30, "-1" shows 0 and "12345" shows
                        // 9999.
                        case "si_timelimit":
                            if (entry.Response != "Error")
                            {
                                decimal tl = decimal.Parse(entry.Response, nfi);
                                if (tl < 0)
                                    tl = 0;
                                if (tl > 9999)
                                    tl = 9999;
                                numericUpDownTimelimit.Value = tl;
                            }
                            else
                                cvarError = true;
                            break;
                        case "si_pure":
                            if (entry.Response != "Error")
                                checkBoxPure.Checked = (entry.Response == "1" ? true : false);
                            else
                                cvarError = true;
                            break;
                        case "net_LANServer":
                            if (entry.Response != "Error")
                            {
                                // Only "1" selects LAN. Every other value, including "0" or "",
                                // selects Internet.
                                if (entry.Response == "1")
                                    radioButtonLan.Checked = true;
                                else
                                    radioButtonInternet.Checked = true;
                            }
                            else
                                cvarError = true;
                            break;
                        // The four message-of-the-day lines map one-to-one onto four text boxes.
                        // An empty reply clears its box, so a refresh replaces every line rather
                        // than keeping an old one.
                        case "si_motd_1":
                            if (entry.Response != "Error")
                                textBoxMotd1.Text = entry.Response;
                            else
                                cvarError = true;
                            break;
                        case "si_motd_2":
                            if (entry.Response != "Error")
                                textBoxMotd2.Text = entry.Response;
                            else
                                cvarError = true;
                            break;
                        case "si_motd_3":
                            if (entry.Response != "Error")
                                textBoxMotd3.Text = entry.Response;
                            else
                                cvarError = true;
                            break;
                        case "si_motd_4":
                            if (entry.Response != "Error")
                                textBoxMotd4.Text = entry.Response;
                            else
                                cvarError = true;
                            break;
                        // si_adminname, si_email, si_irc and si_website are shown exactly as
                        // returned, with no trimming or validation.
                        case "si_adminname":
                            if (entry.Response != "Error")
                                textBoxAdminName.Text = entry.Response;
                            else
                                cvarError = true;
                            break;
                        case "si_email":
                            if (entry.Response != "Error")
                                textBoxEMail.Text = entry.Response;
                            else
                                cvarError = true;
                            break;
                        case "si_irc":
                            if (entry.Response != "Error")
                                textBoxIRC.Text = entry.Response;
                            else
                                cvarError = true;
                            break;
                        case "si_website":
                            if (entry.Response != "Error")
                                textBoxWebsite.Text = entry.Response;
                            else
                                cvarError = true;
                            break;
                        case "net_httpServerGlobalBW":
                            if (entry.Response != "Error")
                            {
                                // The bandwidth and port values are not clamped, so a reply beyond
                                // the control's range ends in the prompt.
                                numericUpDownDlGlobal.Value = Int32.Parse(entry.Response, nfi);
                            }
                            else
                                cvarError = true;
                            break;
                        case "net_httpServerPlayerBW":
                            if (entry.Response != "Error")
                            {
                                // The player bandwidth is handled like the global bandwidth: an
                                // integer parse with no clamp, so any reply the control cannot
                                // hold ends in the prompt.
                                numericUpDownDlPlayer.Value = Int32.Parse(entry.Response, nfi);
                            }
                            else
                                cvarError = true;
                            break;
                        // The download table box is checked only for the exact reply "*", not for
                        // "1". Any other text unchecks it.
                        case "net_serverDlTable":
                            if (entry.Response != "Error")
                                checkBoxDownloadTable.Checked = (entry.Response == "*" ? true : false);
                            else
                                cvarError = true;
                            break;
                        // The port is parsed as an integer, so a fractional reply fails. If the
                        // parse or the range check throws, the BackColor line is never reached and
                        // the box keeps whatever colour it had before.
                        case "net_httpServerPort":
                            if (entry.Response != "Error")
                            {
                                numericUpDownDlPort.Value = Int32.Parse(entry.Response, nfi);
                                // The port box colour is reset to the normal window colour after a
                                // successful read.
                                numericUpDownDlPort.BackColor = System.Drawing.SystemColors.Window;
                            }
                            else
                                cvarError = true;
                            break;
                        // net_serverDlBaseURL becomes the visible text of textBoxDownloadURL.
                        case "net_serverDlBaseURL":
                            if (entry.Response != "Error")
                                textBoxDownloadURL.Text = entry.Response;
                            else
                                cvarError = true;
                            break;
                        // net_httpServerBaseURL is kept in the same box's Tag, where it is not
                        // displayed. Tag stores it as object, so code reading it must cast it back
                        // to string.
                        case "net_httpServerBaseURL":
                            if (entry.Response != "Error")
                                textBoxDownloadURL.Tag = entry.Response;
                            else
                                cvarError = true;
                            break;
                        // The redirect URL is shown unchanged, and an empty reply clears the box.
                        case "si_serverURL":
                            if (entry.Response != "Error")
                            {
                                textBoxRedirectURL.Text = entry.Response;
                            }
                            else
                                cvarError = true;
                            break;
                        case "net_serverDownload":
                            if (entry.Response != "Error")
                            {
                                // The download mode is used directly as the combo box index, so it
                                // is clamped to 0..3. For example, "5" selects index 3 and "-1"
                                // selects index 0.
                                int tmpdl = Int32.Parse(entry.Response, nfi);
                                if (tmpdl < 0)
                                    tmpdl = 0;
                                if (tmpdl > 3)
                                    tmpdl = 3;
                                // Setting SelectedIndex raises the combo box's
                                // SelectedIndexChanged event whenever the index actually changes.
                                // Any handler attached to that event runs here, in the middle of
                                // the refresh.
                                comboBoxServerDownload.SelectedIndex = tmpdl;
                                // Each read puts the port editor back into its locked state, with
                                // the button reading "Edit Port".
                                buttonDlPort.Text = "Edit Port";
                                numericUpDownDlPort.Enabled = false;
                                // The test button is only shown here, never hidden. Once a mode
                                // above 0 has been read, the button stays visible.
                                if (tmpdl > 0)
                                    buttonDlTest.Visible = true;
                            }
                            else
                                cvarError = true;
                            break;
                        // Cvars with no case here are dropped, but every name this page queries
                        // has one.
                        default:
                            break;
                    }
                }
                catch
                {
                    // This is the same prompt as on the Advanced page. With Abort or Retry, the
                    // Advanced 2 worker is not started from this handler.
                    switch (MessageBox.Show("Error on prase cvar " + entry.Cvar + " with value " + entry.Response + "\n", "QW Power Admin", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning))
                    {
                        case DialogResult.Abort:
                            disconnect();
                            return;
                        case DialogResult.Retry:
                            disconnect();
                            timerRefreshSettings.Start();
                            return;
                        case DialogResult.Ignore:
                            break; 
                    }
                }
            }
            // The second link of the chain starts the Advanced 2 read once the Server page has
            // been applied.
            if (QuakeWarsPowerAdmin.Properties.Settings.Default.FastRefresh == false)
            {
                // If backgroundWorkerAdvanced2 is already running, no second run is queued. That
                // running instance completes on its own and continues the chain to the Punkbuster
                // step.
                if (backgroundWorkerAdvanced2.IsBusy == false)
                    backgroundWorkerAdvanced2.RunWorkerAsync();
            }
            else
            {
                // The other workers may still be busy at this point, and then the call leaves
                // cursorReady unchanged. Among the handlers here, whichever finishes last is the
                // one whose CursorReady call sets the flag.
                CursorReady();
            }
        }

        /// <summary>
        /// CursorReady is internal, so other code in the assembly can call it too. Inside a
        /// RunWorkerCompleted handler, the BackgroundWorker that just finished already reports
        /// IsBusy as false, so it does not hold the flag back. The method never sets cursorReady
        /// back to false. backgroundWorkerRefreshBots is included in the check even though none of
        /// these handlers start it.
        /// </summary>
        internal void CursorReady()
        {
            // cursorReady is set only when all four workers are idle. If any worker is still
            // running, the flag is left unchanged.
            if ((backgroundWorkerAdvanced.IsBusy == false) && (backgroundWorkerRefreshBots.IsBusy == false) && (backgroundWorkerServer.IsBusy == false) && (backgroundWorkerAdvanced2.IsBusy == false))
                cursorReady = true;
        }

        //*********************************************************
        //Advanced 2 Page
        //********************************************************
        private void backgroundWorkerAdvanced2_DoWork(object sender, DoWorkEventArgs e)
        {
            //Advanced II Page
            ArrayList CvarToGet = new ArrayList();
            // This works the same way as the Server page. Replies are gathered on the worker
            // thread, and a new item is made per cvar.
            QuakeWarsPowerAdmin.Tools.cvarListItem cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            // Ten cvars are queried for this page, in the order in which the completed handler
            // will apply them.
            cvarLI.Cvar = "g_voteWait";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "g_noRouteMaskDestruction";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "g_noRouteConstraintKick";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "net_serverAllowServerMod";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "g_disableVehicleSpawns";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "g_stopWatchMode";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "si_adminStart";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "g_timeoutToSpec";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "g_maxSpectateTime";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);
            cvarLI = new QuakeWarsPowerAdmin.Tools.cvarListItem();
            cvarLI.Cvar = "g_disableGlobalAudio";
            cvarLI.Response = Comunication.GetVar(cvarLI.Cvar);
            CvarToGet.Add(cvarLI);

            // The list is consumed by backgroundWorkerAdvanced2_RunWorkerCompleted.
            e.Result = CvarToGet;
        }
        
        /// <summary>
        /// The Advanced 2 list is applied with the same "Error", clamping and prompt rules as the
        /// other two pages. This handler is also where the refresh chain hands over to the
        /// Punkbuster step.
        /// </summary>
        private void backgroundWorkerAdvanced2_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            //Advanced II Page
            ArrayList results = (ArrayList)e.Result;
            // The en-US format is rebuilt here on each completion, just as in the other two
            // completed handlers.
            NumberFormatInfo nfi = (new CultureInfo("en-US", false)).NumberFormat;
            foreach (QuakeWarsPowerAdmin.Tools.cvarListItem entry in results)
            {
                try
                {
                    switch (entry.Cvar)
                    {
                        case "g_voteWait":
                            if (entry.Response != "Error")
                            {
                                // The vote wait is capped at 1000, unlike the 9999 used for the
                                // other time values. For example, "1500" shows as 1000.
                                decimal tmpVW = decimal.Parse(entry.Response, nfi);
                                if (tmpVW < 0)
                                    tmpVW = 0;
                                if (tmpVW > 1000)
                                    tmpVW = 1000;
                                numericUpDownVoteWait.Value = tmpVW;
                            }
                            else
                                cvarError = true;
                            break;
                        // The route and vehicle switches below use the plain "1" test. None of
                        // them is inverted the way si_noProficiency is.
                        case "g_noRouteMaskDestruction":
                            if (entry.Response != "Error")
                                checkBoxMaskDestruction.Checked = (entry.Response == "1" ? true : false);
                            else
                                cvarError = true;
                            break;
                        case "g_disableVehicleSpawns":
                            if (entry.Response != "Error")
                                checkBoxDisableVehicles.Checked = (entry.Response == "1" ? true : false);
                            else
                                cvarError = true;
                            break;
                        case "g_stopWatchMode":
                            if (entry.Response != "Error")
                                checkBoxStopWatchMode.Checked = (entry.Response == "1" ? true : false);
                            else
                                cvarError = true;
                            break;
                        case "g_noRouteConstraintKick":
                            if (entry.Response != "Error")
                                checkBoxConstraintKick.Checked = (entry.Response == "1" ? true : false);
                            else
                                cvarError = true;
                            break;
                        case "net_serverAllowServerMod":
                            if (entry.Response != "Error")
                                checkBoxAllowServerMod.Checked = (entry.Response == "1" ? true : false);
                            else
                                cvarError = true;
                            break;
                        case "si_adminStart":
                            if (entry.Response != "Error")
                                checkBoxAdminStart.Checked = (entry.Response == "1" ? true : false);
                            else
                                cvarError = true;
                            break;
                        // The timeout-to-spectator and maximum-spectate-time values share the
                        // 0..9999 clamp: "10000" shows 9999 and "-5" shows 0.
                        case "g_timeoutToSpec":
                            if (entry.Response != "Error")
                            {
                                decimal tmpTS = decimal.Parse(entry.Response, nfi);
                                if (tmpTS < 0)
                                    tmpTS = 0;
                                if (tmpTS > 9999)
                                    tmpTS = 9999;
                                numericUpDownTimeoutToSpec.Value = tmpTS;
                            }
                            else
                                cvarError = true;
                            break;
                        case "g_maxSpectateTime":
                            if (entry.Response != "Error")
                            {
                                decimal tmpST = decimal.Parse(entry.Response, nfi);
                                if (tmpST < 0)
                                    tmpST = 0;
                                if (tmpST > 9999)
                                    tmpST = 9999;
                                numericUpDownMaxSpectateTime.Value = tmpST;
                            }
                            else
                                cvarError = true;
                            break;
                        // g_disableGlobalAudio drives checkBoxDisableVoIP. A reply of "1" checks
                        // it, so the box shows the disabled state directly, with no inversion.
                        case "g_disableGlobalAudio":
                            if (entry.Response != "Error")
                                checkBoxDisableVoIP.Checked = (entry.Response == "1" ? true : false);
                            else
                                cvarError = true;
                            break;
                        // All ten names queried for this page have a case, so this branch is
                        // reached only by an unexpected name.
                        default:
                            break;
                    }
                }
                catch
                {
                    // This prompt behaves as on the other pages. Abort or Retry stops this page
                    // and skips the Punkbuster step.
                    switch (MessageBox.Show("Error on prase cvar " + entry.Cvar + " with value " + entry.Response + "\n", "QW Power Admin", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning))
                    {
                        // Abort disconnects and leaves without calling getPunkbuster or
                        // CursorReady.
                        case DialogResult.Abort:
                            disconnect();
                            return;
                        case DialogResult.Retry:
                            disconnect();
                            timerRefreshSettings.Start();
                            return;
                        case DialogResult.Ignore:
                            break; 
                    }
                }
            }
            //Punkbuster Tools
            if (QuakeWarsPowerAdmin.Properties.Settings.Default.FastRefresh == false)
            {
                // This is the last link of the chain when FastRefresh is off. The Punkbuster read
                // follows Advanced 2.
                getPunkbuster();
            }
            else
            {
                // With FastRefresh on, getPunkbuster is not called from this handler. Only the
                // idle check for the cursor runs.
                CursorReady();
            }
        }
        #endregion Loading Cvar Values
        //**********************************************
        //ToolBar Functions
        //*********************************************
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The toolbar button applies the form's settings with the argument false.
            applySettings(false);
        }

        //*********************************************************
        //PlayerList Functions
        //********************************************************
        private void timerPlayerListUpdate_Tick(object sender, EventArgs e)
        {
            // The tick only raises a flag. The player list itself is refreshed wherever
            // boolUpdatePlayerList is checked.
            boolUpdatePlayerList = true;
        }
        /// <summary>
        /// Close raises the form's FormClosing event before the form goes away, so any closing
        /// logic registered there still runs and can cancel the close.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
