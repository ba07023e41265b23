/*
 * Runs the game form: settings loaded at start size the board and fill PlayerList with human or
 * computer players, New Game resets the board and picks a random first player, and Play carries
 * out moves. Human moves arrive through the board's click event and are accepted only while
 * HumanAccess is set, while computer turns run in a loop inside Play that pauses with DoEvents
 * between moves. When AddVector returns true the same player moves again; otherwise the turn
 * passes to the next index modulo nPlayers. GameOver runs once no unplayed lines remain.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hexagon_Dots_and_Boxes.BaseClasses;
using System.Threading;

namespace Hexagon_Dots_and_Boxes
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bounds the six-entry name, color and label arrays; index i in each belongs to player i.
        /// </summary>
        public static int MaxPlayers = 6;
        int nPlayers = 2;
        string[] pNames = new string[6] { "Blue", "Red", "Green", "Purple", "Gold", "Orange" };
        Color[] pColors = new Color[6] { Color.Blue, Color.Red, Color.Green, Color.Purple, Color.Gold, Color.Orange };

        int nTurn;
        int nGame; // New Game and closing end the game that a running Play loop belongs to
        /// <summary>
        /// Set only when the current player is a cHumanPlayer; gates board clicks and the hover
        /// shadow.
        /// </summary>
        bool HumanAccess;
        public object[] PlayerList;
        Label[] ScoreBoard;
        Label[] tScoreBoard;
        public cPropertyBag Configs;

        private void frmMain_Load(object sender, System.EventArgs e)
        {
            // Ordered so index i matches pNames[i] and pColors[i].
            ScoreBoard = new Label[6] { lblscr0, lblscr1, lblscr2, lblscr3, lblscr4, lblscr5 };
            tScoreBoard = new Label[6] { lbl0scr, lbl1scr, lbl2scr, lbl3scr, lbl4scr, lbl5scr };
            Configs = cPropertyBag.LoadConfig();
            ApplyConfigs();
            FixFormSize();
        }

        void FixFormSize()
        {
            int width = GameBoard.Left + GameBoard.Width;
            int height = GameBoard.Top + GameBoard.Height;
            this.ClientSize = new Size(width, height);
        }
        void ApplyConfigs()
        {
            GameBoard.bHeight = Configs.BnH;
            GameBoard.bWidth = Configs.BnW;
            GameBoard.hgR=Configs.hgR;
            GameBoard.LineWidth=Configs.BLineW;
            GameBoard.pointR=Configs.BDotR;

            nPlayers = Configs.nPlayers;
            // Starts at 2 because two players are always shown. With nPlayers = 3, rows 0 to 2
            // stay visible and rows 3 to 5 are hidden.
            for (int i = 2; i < MaxPlayers; i++)
            {
                ScoreBoard[i].Visible = (i<nPlayers);
                tScoreBoard[i].Visible = ScoreBoard[i].Visible;
            }
            PlayerList = new cPlayer[nPlayers];
            int[] tp = Configs.Players;
            for (int i = 0; i < nPlayers; i++)
            {
                // Config code 0 is a human, 1 the built-in cpu, and 2 an external bot named by
                // GetExBot(i).
                if (tp[i] == 0)
                    PlayerList[i] = new cHumanPlayer(pNames[i],i);
                else if (tp[i] == 1)
                    PlayerList[i] = new cCpuPlayer1("cpu",i);
                else if (tp[i] == 2)
                    try
                    {
                        PlayerList[i] = new cExCpu(Configs.GetExBot(i), i);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error Loading: " + Configs.GetExBot(i) + "\nPlayer " + (i + 1) + " Replaced by Default cpu Player\nError: " + ex.Message,
                            "Loading Bot", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Sets the configured type to the built-in cpu code, matching the fallback
                        // player created next.
                        Configs.Players[i] = 1;
                        PlayerList[i] = new cCpuPlayer1("cpu", i);
                    }
            }
        }
        private void GameBoard_hgClicked(sVector sv)
        {
            // Ignores clicks before New Game and while a computer player is moving.
            if (!HumanAccess) return;
            Play(sv);
        }
        private void btnNewGame_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < nPlayers; i++) ScoreBoard[i].Text = "0";
            GameBoard.ResetBoard();
            // Any Play loop still pausing from the previous game sees a changed nGame and returns.
            nGame++;
            Random r = new Random();
            // The upper bound is exclusive, so the first player is 0 to nPlayers - 1.
            nTurn = r.Next(0,nPlayers);
            SetCTlabel();
            if (PlayerList[nTurn] is cHumanPlayer)
            {
                HumanAccess = true;
            }
            else
            {
                HumanAccess = false;
                // The null vector is never used, because the human branch in Play is skipped for a
                // computer player.
                Play(null);
            }
        }
        void SetCTlabel()
        {
            lblctp.Text = pNames[nTurn];
            lblctp.ForeColor = pColors[nTurn];
        }
        /// <summary>
        /// Pumps pending messages, then blocks the UI thread for ms. Because DoEvents can run New
        /// Game or closing inside this call, Play rechecks nGame afterwards.
        /// </summary>
        void Sleep(int ms)
        {
            Application.DoEvents();
            Thread.CurrentThread.Join(ms);
        }
        void Play(sVector sv)
        {
            // Snapshot compared after every pause, so this call stops once another game starts.
            int game = nGame;
            if (PlayerList[nTurn] is cHumanPlayer)
            {
                lVector lv = GameBoard.GethgqVector(sv);
                lv.lValue = ((cPlayer)(PlayerList[nTurn])).pColor;
                // A line that is already drawn is ignored and the turn stays with the same player.
                if (GameBoard.vList.Contains(lv)) return;
                bool played = GameBoard.AddVector(lv, sv);
                if (!played)
                {
                    // With 3 players, turn 2 becomes 3 % 3 = 0.
                    nTurn++; nTurn %= nPlayers;
                    SetCTlabel();
                    if (PlayerList[nTurn] is cHumanPlayer) HumanAccess = true;
                    else HumanAccess = false;
                }
                else
                {
                    ScoreBoard[nTurn].Text = GameBoard.sList.CountC(((cPlayer)(PlayerList[nTurn])).pColor).ToString();
                }
            }
            // Runs consecutive computer turns and stops at a human player or at game end. Checking
            // the line count first also ends the game after a human's final move.
            while (true)
            {
                if (GameBoard.notPlayedVectors == 0)
                {
                    GameOver();
                    return;
                }
                if (!(PlayerList[nTurn] is cHumanPlayer))
                {
                    ICpuPlayer cpu = (ICpuPlayer)PlayerList[nTurn];
                    bool _again = true;
                    while (_again)
                    {
                        Sleep(300);
                        if (game != nGame) return;
                        sVector sv1 = cpu.Play(GameBoard);
                        // A null move ends the bot's turn without drawing a line.
                        if (sv1 != null)
                            _again = GameBoard.AddVector(sv1, ((cPlayer)(PlayerList[nTurn])).pColor);
                        else 
                            _again = false;
                        ScoreBoard[nTurn].Text = GameBoard.sList.CountC(((cPlayer)(PlayerList[nTurn])).pColor).ToString();
                    }
                    nTurn++; nTurn %= nPlayers;
                    SetCTlabel();
                    if (PlayerList[nTurn] is cHumanPlayer) HumanAccess = true;
                }
                else break;

            }
        }
        void GameOver()
        {
            int[] scores = new int[nPlayers];
            for (int i = 0; i < nPlayers; i++)
            {
                scores[i] = GameBoard.sList.CountC(i);
            }
            int p = 0;
            // Strict < keeps the lowest index among equal top scores.
            for (int i = 1; i < nPlayers; i++)
            {
                if (scores[p] < scores[i]) p = i;
            }
            // A later player with the same top score makes LastIndexOf differ from p. For scores
            // {3,5,5}, p = 1 and LastIndexOf = 2, so the result is a draw.
            MessageBox.Show((Array.LastIndexOf(scores, scores[p]) != p ? "Draw" : pNames[p]+" Wins"), "Game Over", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private int GameBoard_hgShadow()
        {
            if (!HumanAccess) return -1;
            return nTurn;
        }

        private void btnAbout_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("Hexagon Dots and Boxes Beta v1.0 Sample Author\nauthor@mail.example\nhttp://www.site.example/author","Hexagon Dots and Boxes",MessageBoxButtons.OK,MessageBoxIcon.Information);
        }

        private void btnOpt_Click(object sender, System.EventArgs e)
        {
            FrmOpt options = new FrmOpt(Configs);
            // Cancelling keeps the current game and settings.
            if (options.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            ApplyConfigs();
            FixFormSize();
            // Restarts because the board size or the players may have changed.
            btnNewGame_Click(null, null);
        }
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops any running computer loop before the settings are saved to the startup folder.
            nGame++;
            Configs.SaveConfig(Application.StartupPath);
        }
    }
}
