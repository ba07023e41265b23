/*
 * Models the board as a grid of hexagons, each with six sides stored as 0 (open) or 1 (drawn) in
 * gsB[row, column, side]. An inner side belongs to two hexagons, so ApplysVector and
 * GetOthersVector use one direction table to map a side to its twin in the neighbouring cell, and
 * nhgV, ishgFull and GetFEpos then read a single hexagon's state.
 */
namespace Hexagon_Dots_and_Boxes.BaseClasses
{
    public class cHexagons
    {
        public int nW, nH;
        public int realW, realH;
        public int[, ,] gsB;

        #region Constructors

        public cHexagons(int nw, int nh)
        {
            realW = nw;
            realH = nh;
            // For a board of width 5 and height 4 the array is 8 columns by 7 rows.
            nW = (nw + nh - 1);
            nH = (nh * 2 - 1);
            gsB = new int[nH, nW, 6];
        }

        public cHexagons(hgBoard gb)
        {
            realW = gb.bWidth;
            realH = gb.bHeight;
            nW = (gb.bWidth + gb.bHeight - 1);
            nH = (gb.bHeight * 2 - 1);
            gsB = new int[nH, nW, 6];
            FillgsB(gb);
        }

        #endregion

        public int nhgV(int x, int y)
        {
            int toRet = 0;
            for (int i = 0; i < 6; i++)
                toRet += gsB[y, x, i];

            return toRet;
        }

        public bool ishgFull(int x, int y)
        {
            if (nhgV(x, y) == 6)
                return true;
            else
                return false;
        }

        public int GetFEpos(int x, int y)
        {
            for (int i = 0; i < 6; i++)
                if (gsB[y, x, i] == 0)
                    return i;
            // Returns -1 when all six sides are drawn.
            return -1;
        }


        //Fill gs Base on real gb
        public void FillgsB(hgBoard gB)
        {
            foreach (sVector sv in gB.hgPlayedList)
                ApplysVector(sv);
        }

        //Mark a drawn side in both hexagons that share it
        public void ApplysVector(sVector sv)
        {
            int x = sv.x;
            int y = sv.y;
            int l = sv.l;

            gsB[y, x, l] = 1;
            
            switch (sv.l)
            {
                case 0:y--; break;
                case 1:x++; break;
                case 2:x++;y++;
                    break;
                case 3:y++; break;
                case 4: x--; break;
                case 5:x--;y--;
                    break;
            }
            
                // The twin faces the opposite way, so side 1 of one cell is side 4 of its right
                // neighbour; the twin is skipped when its cell falls outside the array.
                l = (l + 3) % 6;
                if (((x >= 0) && (x < nW)) && ((y >=0) && (y < nH)))
                    gsB[y, x, l] = 1;
            
        }

        /// <summary>
        /// Unlike ApplysVector, this has no bounds check, so the result can lie outside the grid:
        /// side 0 in row 0 gives row -1.
        /// </summary>
        public static sVector GetOthersVector(sVector sv)
        {
            int x = sv.x;
            int y = sv.y;
            int l = sv.l;

            switch (sv.l)
            {
                case 0: y--; break;
                case 1: x++; break;
                case 2: x++; y++;
                    break;
                case 3: y++; break;
                case 4: x--; break;
                case 5: x--; y--;
                    break;
            }

            l = (l + 3) % 6;

            return new sVector(x, y, l);
        }
    }
}
