/*
 * Tests Comunication against a local game server started through TestEnv, covering a normal rcon
 * round trip and the failure results. Send, SendOnce and getServerInfo work on an instance built
 * by Rcon. The static GetVar has no connection arguments; here it takes the server from
 * ServerCfg.activeServerProfile, set by TestEnv.UseProfile or by hand.
 */
using System.Linq;
using Xunit;

namespace QuakeWarsPowerAdmin.Tests
{
    public class ComunicationTests
    {
        /// <summary>
        /// A client aimed at the local port with rcon on; returnData is read after each call, so it
        /// holds the latest reply.
        /// </summary>
        static Comunication Rcon(int port, string password)
        {
            var com = new Comunication();
            com.HOST = "127.0.0.1";
            com.port = port;
            com.rconpw = password;
            com.rcon = true;
            return com;
        }

        [Fact]
        public void SendReachesTheServerAndItsReplyIsRead()
        {
            using (var gs = TestEnv.StartGameServer())
            {
                TestEnv.UseProfile(gs);
                var com = Rcon(gs.Port, gs.Password);

                com.Send("echo QWPA Test", true);
                // The trailing "\n\0" is how the server frames it: each output line ends in a
                // newline and each print datagram ends in a NUL.
                Assert.Equal("QWPA Test\n\0", com.returnData);
                Assert.True(gs.WaitForOutput("rcon: echo QWPA Test"));

                // A long listing comes in several datagrams; all of them are joined.
                com.Send("listcvars", true);
                Assert.Contains("cvars listed", com.returnData);
                Assert.Contains("g_nextMap", com.returnData);
                // Over 2000 characters is more than one 1024-character chunk, so this passes only
                // if every datagram's text is joined.
                Assert.True(com.returnData.Length > 2000);

                // A command without output is acknowledged with the game's token.
                com.SendOnce("set si_name \"^1New Name\"");
                // A command that prints nothing gets the success token, followed by the datagram's
                // NUL.
                Assert.Equal("#str_104848\0", com.returnData);

                // GetVar reads the bare value and records it for SetVar's unchanged-value check.
                Comunication.cvarChanges.Clear();
                Assert.Equal("^1New Name", Comunication.GetVar("si_name"));
                Assert.Equal("24", Comunication.GetVar("si_maxPlayers"));
                var item = Comunication.cvarChanges.Cast<Tools.cvarChangesItem>().Single(i => i.Cvar == "si_name");
                Assert.Equal("^1New Name", item.OldValue);
            }
        }

        [Fact]
        public void FailuresGiveTheSentinels()
        {
            using (var gs = TestEnv.StartGameServer())
            {
                // wrong password: the game's token; GetVar can't read a value
                var com = Rcon(gs.Port, "wrong");
                com.Send("echo QWPA Test", true);
                Assert.Equal("#str_104847\0", com.returnData);
                // GetVar goes through the active profile, so the wrong password is set there as
                // well.
                var p = ServerCfg.activeServerProfile;
                p.HOST = "127.0.0.1";
                p.Port = gs.Port;
                p.Rcon = "wrong";
                ServerCfg.activeServerProfile = p;
                Assert.Equal("Error", Comunication.GetVar("si_name"));

                // unknown cvar
                ServerCfg.activeServerProfile.Rcon = gs.Password;
                Assert.Equal("Error", Comunication.GetVar("no_such_cvar"));
            }

            // no server on the port
            var none = Rcon(TestEnv.FreeUdpPort(), "secret");
            none.Send("echo QWPA Test", true);
            Assert.Equal("Error in comunication.", none.returnData);
            none.SendOnce("nextMap");
            Assert.Equal("Error in comunication.", none.returnData);
            Assert.Null(none.getServerInfo());
            // The profile still points at the port of the server disposed above, so GetVar fails
            // here too.
            Assert.Equal("Error", Comunication.GetVar("si_name"));
        }
    }
}
