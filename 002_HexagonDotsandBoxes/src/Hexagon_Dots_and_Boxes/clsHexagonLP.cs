/*
 * Provides the game's settings, its player types and its computer opponents. cPropertyBag keeps
 * every setting in one hashtable with defaults, and loads or saves itself as a SOAP file. The
 * built-in computer player rebuilds a cHexagons grid from the board and lists every open side of
 * each real cell, dropping duplicate twins. It scores each side on a restored copy of the grid and
 * picks at random among the top scores. cExCpu instead loads an external assembly and forwards
 * each move to the player it creates.
 */
using System;
using Hexagon_Dots_and_Boxes.BaseClasses;
using System.Collections.Generic;

namespace Hexagon_Dots_and_Boxes
{
    [Serializable]
    public class cPropertyBag
    {
      #region Property Class

        #region Constructor and Config Methods

        /// <summary>
        /// The property getters cast the stored objects, so the types must match: hgR is stored as
        /// a float (40f) and the other numbers as int.
        /// </summary>
        public cPropertyBag()
        {
            prop.Add("hgR", 40f);
            prop.Add("BnH", 4);
            prop.Add("BnW", 5);
            prop.Add("BDotR", 3);
            prop.Add("BLineW", 2);
            prop.Add("nPlayers", 2);
            prop.Add("Players", new int[frmMain.MaxPlayers]);
            prop.Add("ExBot", new string[6] {"_", "_", "_", "_", "_", "_" });
        }

        /// <summary>
        /// Reads Config.xml relative to the current directory; a missing file or any read or
        /// deserialize failure yields a fresh bag with defaults.
        /// </summary>
        public static cPropertyBag LoadConfig()
        {
            string cfgAddress = "Config.xml";

            if (System.IO.File.Exists(cfgAddress))
            {
                try
                {
                    using (System.IO.Stream stfc = System.IO.File.OpenRead(cfgAddress))
                    {
                        System.Runtime.Serialization.Formatters.Soap.SoapFormatter bfc = new
                            System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
                        cPropertyBag tpb = (cPropertyBag)bfc.Deserialize(stfc);
                        stfc.Close();
                        return tpb;
                    }
                }
                catch { return new cPropertyBag(); }
            }
            else
                return new cPropertyBag();
        }

        /// <summary>
        /// Writes Config.xml into the given directory; a failure only shows a warning, and no
        /// exception reaches the caller.
        /// </summary>
        public void SaveConfig(string stp)
        {
            try
            {
                System.IO.Stream stfc = System.IO.File.Create(System.IO.Path.Combine(stp, "Config.xml"));
                System.Runtime.Serialization.Formatters.Soap.SoapFormatter bfc = new
                    System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
                bfc.Serialize(stfc, this);
                stfc.Close();
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Error saving Config file", "Dots Game", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
            }

        }


        #endregion

        /// <summary>
        /// Every setting lives here, keyed by its property name, so this table is what gets
        /// serialized.
        /// </summary>
        System.Collections.Hashtable prop = new System.Collections.Hashtable();

        private string Sign = "Hexagon Dots and Boxes v1.0 by Pelvador Dorbenia , Config File";

        #region Defining Properties

        public float hgR
        {
            get { return (float)prop["hgR"]; }

            set { prop["hgR"] = value; }

        }

        public int BnH
        {
            get { return (int)prop["BnH"]; }

            set { prop["BnH"] = value; }

        }

        public int BnW
        {
            get { return (int)prop["BnW"]; }

            set { prop["BnW"] = value; }

        }
        
        public int BDotR
        {
            get { return (int)prop["BDotR"]; }

            set { prop["BDotR"] = value; }

        }

        public int BLineW
        {
            get { return (int)prop["BLineW"]; }

            set { prop["BLineW"] = value; }

        }

        public int nPlayers
        {
            get { return (int)prop["nPlayers"]; }

            set { prop["nPlayers"] = value; }

        }

        public Int32[] Players
        {
            get { return (Int32[])prop["Players"]; }

            set { prop["Players"] = value; }
        }

        /// <summary>
        /// Changes the stored array in place; pn must be below its length, which defaults to
        /// frmMain.MaxPlayers.
        /// </summary>
        public void SetPlayer(int pn,int t)
        {
            ((Int32[])prop["Players"])[pn] = t;
        }

        public int GetPlayer(int pn)
        {
            return ((Int32[])prop["Players"])[pn];
        }

        public String[] ExBot
        {
            get { return (String[])prop["ExBot"]; }

            set { prop["ExBot"] = value; }
        }

        public string GetExBot(int i)
        {
            return ExBot[i];
        }

        public void SetExBot(int i, string s)
        {
            // ExBot holds six slots by default, so i must be 0 to 5 unless a larger array was
            // assigned.
            ExBot[i] = s;
        }

        #endregion

        #endregion
    }

    #region Player Classes

    public abstract class cPlayer
    {
        public string pName;
        public int pColor;

        public cPlayer(string tName, int tColor)
        {
            pName = tName; pColor = tColor;
        }
    }

    public class cHumanPlayer : cPlayer
    {
        public cHumanPlayer(string tName, int tColor) : base(tName, tColor) { }
    }

    /// <summary>
    /// Also acts as its own comparer, so the scored moves sort from highest score down.
    /// </summary>
    public class cCpuPlayer1 : cPlayer,ICpuPlayer, IComparer<psVector>
    {
        public cCpuPlayer1(string tName, int tColor)
            : base(tName, tColor)
        { }

        public sVector Play(hgBoard GameBoard)
        {
            cHexagons ghg = new cHexagons(GameBoard);
            List<sVector> availVectors = this.GetPlayableVectors(ghg,GameBoard);
            List<psVector> epsVectors = new List<psVector>(availVectors.Count);

            // An inner side is listed once from each of its hexagons; this keeps one copy, so it
            // is scored only once.
            svRemoveDuplicates(availVectors);

            if (availVectors.Count == 0)
            {
                // Null means no open side is left.
                return null;
            }

            foreach (sVector t in availVectors)
            {
                int[, ,] oldgsB;
                // EvalsVectorPoint and its helpers draw sides into gsB while looking ahead, so a
                // copy is taken first and put back afterwards, and every move is scored from the
                // same position.
                oldgsB = (int[, ,])ghg.gsB.Clone();

                int tempV = EvalsVectorPoint(ghg, t);

                ghg.gsB = oldgsB;
                epsVectors.Add(new psVector(t, tempV));
            }

            #region Sorting and return the best

            epsVectors.Sort(this);

            int i = 0;
            // Counts the leading entries that share the top score: scores 19, 19, 15 give i = 2,
            // and Next(0, 2) then picks index 0 or 1.
            for (; ((availVectors.Count > i) && (epsVectors[0].p == epsVectors[i].p)); i++)
            {
                //Empty
            }
            Random r = new Random();
            i = r.Next(0, i);
            return epsVectors[i].v;
            #endregion
        }

        /// <summary>
        /// Scores drawing side sv0 for its own hexagon and for the twin hexagon across it. A
        /// hexagon with 5 drawn sides is completed by this move, which adds at least 100 through
        /// the chain. One with 4 drawn sides would leave the opponent a 5-sided hexagon, so the
        /// chain the opponent could take is subtracted. One with 0 to 3 drawn sides adds 10 minus
        /// that count, and a twin off the board adds 10. Sides of hexagons with 2 and 3 drawn score
        /// 8 + 7 = 15.
        /// </summary>
        private int EvalsVectorPoint(cHexagons hg,sVector sv0)
        {
            int pos = -1, npos = -1;
            int tpos = 0, ntpos = 0;
            sVector sv1 = cHexagons.GetOthersVector(sv0);
            // A cell is on the board when its row is in range and its column lies in that row's
            // span: a row y below realH covers columns 0 to realW+y-1, and later rows start at
            // y-realH+1 and end at realW+realH-2.
            bool pIs1Ok = ((((sv0.x >= ((sv0.y < hg.realH) ? 0 : sv0.y - hg.realH + 1))) && (sv0.x < ((sv0.y < hg.realH) ? hg.realW + sv0.y : hg.realW + hg.realH - 1))) && ((sv0.y >= 0) && (sv0.y < hg.nH)));
            bool pIs2Ok = ((((sv1.x >= ((sv1.y < hg.realH) ? 0 : sv1.y - hg.realH + 1))) && (sv1.x < ((sv1.y < hg.realH)?hg.realW + sv1.y:hg.realW+hg.realH-1))) && ((sv1.y >= 0) && (sv1.y < hg.nH)));


            pos = (pIs1Ok) ? hg.nhgV(sv0.x,sv0.y) : -1;
            npos = (pIs2Ok) ? hg.nhgV(sv1.x, sv1.y) : -1;

            if (((pos == 5) && (pIs1Ok)))
                tpos += CountHexagonsF6(hg, sv0);

            if (((npos == 5) && (pIs2Ok)))
                ntpos += CountHexagonsF6(hg, sv1);

            while (((pos == 4) && (pIs1Ok)) || ((npos == 4) && (pIs2Ok)))
            {
                if (((pos == 4) && (pIs1Ok)))
                {
                    // Only this cell's copy of the side is marked, which leaves it with five drawn
                    // sides, so CountHexagonsF5 can follow the chain the opponent would then take.
                    hg.gsB[sv0.y, sv0.x, sv0.l] = 1;
                    tpos = -CountHexagonsF5(hg, sv0);
                    pos = (pIs1Ok) ? hg.nhgV(sv0.x, sv0.y) : -1;
                    npos = (pIs2Ok) ? hg.nhgV(sv1.x, sv1.y) : -1;
                }
                else
                    if (((npos == 4) && (pIs2Ok)))
                    {
                        hg.gsB[sv1.y, sv1.x, sv1.l] = 1;
                        ntpos = -CountHexagonsF5(hg, sv1);
                        pos = (pIs1Ok) ? hg.nhgV(sv0.x, sv0.y) : -1;
                        npos = (pIs2Ok) ? hg.nhgV(sv1.x, sv1.y) : -1;
                    }
                    else
                        break;
            }

            if ((pos < 4) && (pos >= 0) && pIs1Ok)
            {
                tpos = tpos + (10 - pos);
            }
            if ((npos < 4) && (npos >= 0) && pIs2Ok)
            {
                ntpos = ntpos + (10 - npos);
            }


            return (((pIs1Ok) ? (tpos) : 10) + ((pIs2Ok) ? (ntpos) : 10));
        }

        /// <summary>
        /// Follows a chain of hexagons with five drawn sides. It fills the open side of each, marks
        /// the twin and moves into the twin cell, adding 100 per five-sided cell and another 100
        /// when the twin cell becomes full. It stops at the grid edge or at a cell that does not
        /// have exactly five.
        /// </summary>
        private int CountHexagonsF6(cHexagons hg, sVector ss)
        {
             int rv = 0;
             int j = ss.x;
             int i = ss.y;

             while ((j >= 0) && (i >= 0) && (j < hg.nW) && (i < hg.nH) && (hg.nhgV(j, i) == 5))
             {
                 rv = rv + 100;
                 int rp = hg.GetFEpos(j, i);
                 sVector nss = new sVector(j, i, rp);
                 hg.gsB[nss.y, nss.x , nss.l] = 1;
                 sVector nsOss = cHexagons.GetOthersVector(nss);
                 if ((nsOss.x >= 0) && (nsOss.x < hg.nW) && (nsOss.y >= 0) && (nsOss.y < hg.nH))
                 {
                     hg.gsB[nsOss.y, nsOss.x, nsOss.l] = 1;
                     j = nsOss.x;
                     i = nsOss.y;
                     if (hg.ishgFull(j, i))
                         rv = rv + 100;
                 }
                 else
                    break;
             }
             return rv;
        }

        /// <summary>
        /// The same walk without the extra 100 for a full twin cell, so each five-sided cell in the
        /// chain counts 100.
        /// </summary>
        private int CountHexagonsF5(cHexagons hg,sVector ss)
        {
            int rv = 0;
            int j = ss.x;
            int i = ss.y;

             while ((j >= 0) && (i >= 0) && (j < hg.nW) && (i < hg.nH) && (hg.nhgV(j, i) == 5))
             {
                 rv = rv + 100;
                 int rp = hg.GetFEpos(j, i);
                 sVector nss = new sVector(j, i, rp);
                 hg.gsB[nss.y, nss.x, nss.l] = 1;
                 sVector nsOss = cHexagons.GetOthersVector(nss);
                 if ((nsOss.x >= 0) && (nsOss.x < hg.nW) && (nsOss.y >= 0) && (nsOss.y < hg.nH))
                 {
                     hg.gsB[nsOss.y, nsOss.x, nsOss.l] = 1;
                     j = nsOss.x;
                     i = nsOss.y;
                 }
                 else
                     break;
             }
            return rv;
        }

        private void svRemoveDuplicates(List<sVector> sv)
        {
           
            // Walks backwards so that RemoveAt does not shift entries not yet visited; when a side
            // and its twin are both listed, the later one is removed and the earlier then has no
            // twin left, so it stays.
            for(int i = (sv.Count - 1);i >=0 ;i--)
            {
                if (svHaveEqual(sv,sv[i]))
                    sv.RemoveAt(i);
            }
        }

        private bool svHaveEqual(List<sVector> sv, sVector v)
        {
            foreach (sVector t in sv)
                if (svAreEquals(t, v))
                    return true;
            return false;
        }

        /// <summary>
        /// True when a is the twin of b, not when the two are identical.
        /// </summary>
        private bool svAreEquals(sVector a, sVector b)
        {
            sVector oB = cHexagons.GetOthersVector(b);
            if ((a.x == oB.x) && (a.y == oB.y) && (a.l == oB.l))
                return true;
            else
                return false;
        } 

        private List<sVector> GetPlayableVectors(cHexagons hg, hgBoard gb)
        {
            int w = gb.bWidth;
            int h = gb.bHeight;

            List<sVector> rV = new List<sVector>(gb.notPlayedVectors * 2);

            for (int i = 0; (i <= h * 2 - 2); i++)
            {
                // Visits only real cells: for width 5 and height 4, row 0 spans columns 0-4, row 3
                // spans 0-7 and row 6 spans 3-7.
                for (int j = (i < h) ? 0 : i - h + 1; (j < ((i < h) ? w + i : w + h - 1)); j++)
                    for (int k = 0; k < 6; k++)
                        if (hg.gsB[i, j, k] == 0)
                            rV.Add(new sVector(j, i, k));
            }
            return rV;
        }

        private List<psVector> GetsVectorPoints(List<sVector> pV, cHexagons phg, hgBoard gb)
        {
            List<psVector> rV = new List<psVector>(pV.Count);
            foreach (sVector t in pV)
            {
                int p;
                sVector nt = cHexagons.GetOthersVector(t);
                if ((nt.x >= ((nt.y < gb.bHeight) ? 0 : nt.y - gb.bHeight + 1)) && (nt.x < (nt.y < gb.bHeight ? gb.bWidth + nt.y : gb.bWidth + gb.bHeight - 1)) && (nt.y >= 0) && (nt.y < phg.nH) )
                {
                    p = phg.gsB[t.y, t.x, t.l] + phg.gsB[nt.y, nt.x, nt.l];
                }
                else
                {
                    p = phg.gsB[t.y, t.x, t.l] + 10;
                }
                rV.Add(new psVector(t.x, t.y, t.l, p));
            }
            return rV;
        }

        #region IComparer<psVector> Members

        public int Compare(psVector x, psVector y)
        {
            // Returns y.p - x.p, so higher scores come first: x.p = 15 and y.p = 19 give 4, which
            // places x after y.
            return -x.p + y.p;
        }

        #endregion
    }

    public class cExCpu : cPlayer, ICpuPlayer
    {
        System.Reflection.Assembly assembly;
        System.Type type;

        ICpuPlayer lPlayer;

        public cExCpu(string addr, int tColor)
            : base("ExCpu", tColor)
        {
            // The type must be named ExBot.cCpuPlayerT, be a class deriving from cPlayer and have
            // a (string, int) constructor; the cast throws if it does not implement ICpuPlayer.
            assembly = System.Reflection.Assembly.LoadFrom(addr);
            type = assembly.GetType("ExBot.cCpuPlayerT");
            if (type != null && this.type.IsClass && (this.type.IsSubclassOf(typeof(cPlayer))))
            {
                lPlayer = (ICpuPlayer)Activator.CreateInstance(type, new object[2] { "ExCpu", tColor });
            }
            else
                throw new Exception("Bad Assembly.");
        }

        #region ICpuPlayer Members

        public sVector Play(hgBoard GameBoard)
        {
            return lPlayer.Play(GameBoard);
        }

        #endregion
    }

    /// <summary>
    /// Given the board, a computer player returns the side to draw; the built-in one returns null
    /// when no side is open.
    /// </summary>
    public interface ICpuPlayer
    {
        BaseClasses.sVector Play(hgBoard GameBoard);
    }

#endregion
}
