/*
 * Defines small geometry and record types for the game: integer and float points that compare by
 * coordinates, support addition and subtraction, and can be ordered by distance from the origin,
 * plus edge and vector records with their own static equality rules. lVector holds two lPoint
 * endpoints and a value, and VectorList.Contains uses lVector's order-insensitive equality to find
 * an edge whichever way round it was stored. sVector and psVector carry small integer tuples, and
 * each static Equals compares only some of their fields.
 */
using System;
using System.Collections.Generic;

#region BaseClasses

namespace Hexagon_Dots_and_Boxes.BaseClasses
{
    /// <summary>
    /// Coordinates sit in lx and ly behind the x and y properties; ==, != and Equals all compare
    /// coordinates rather than references.
    /// </summary>
    public class lPoint : IComparer<lPoint>
    {
        int lx, ly;

        public int x
        {
            get
            {
                return lx;
            }
            set
            {
                lx = value;
            }
        }

        public int y
        {
            get
            {
                return ly;
            }
            set
            {
                ly = value;
            }
        }

        public lPoint()
        {
            lx = ly = 0;
        }

        public lPoint(int ix, int iy)
        {
            lx = ix;
            ly = iy;
        }

        /// <summary>
        /// Two separately created lPoint objects with the same x and y compare equal here, which
        /// lVector.Equals relies on when matching endpoints.
        /// </summary>
        public static bool operator ==(lPoint a, lPoint b)
        {
            if ((a.x == b.x) && (a.y == b.y))
                return true;
            else
                return false;
        }

        public static bool operator !=(lPoint a, lPoint b)
        {
            if ((a.x == b.x) && (a.y == b.y))
                return false;
            else
                return true;
        }

        public static lPoint operator +(lPoint a, lPoint b)
        {
            return new lPoint(a.x + b.x, a.y + b.y);
        }

        public static lPoint operator -(lPoint a, lPoint b)
        {
            return new lPoint(a.x - b.x, a.y - b.y);
        }

        public override int GetHashCode()
        {
 	        return base.GetHashCode();
        }

        public override bool Equals(object o)
        {
            lPoint d = (lPoint)o;
            if ((this.x == d.x) && (this.y == d.y))
                return true;
            else
                return false;
        }

        #region IComparer<lPoint> Members

        /// <summary>
        /// Orders points by Euclidean length from the origin, not by coordinates, so distinct
        /// points at the same distance tie: (3,4) and (0,5) both give 5 and return 0. Only the two
        /// arguments are used, never the instance's own fields.
        /// </summary>
        public int Compare(lPoint x, lPoint y)
        {
            lPoint p1 = x;
            lPoint p2 = y;

            // The squares are summed in int arithmetic before the conversion to double for Sqrt.
            double v1 = Math.Sqrt(p1.x * p1.x + p1.y * p1.y);
            double v2 = Math.Sqrt(p2.x * p2.x + p2.y * p2.y);

            if (v1 < v2)
                return -1;
            else if (v1 == v2)
                return 0;
            else return 1;
        }

        #endregion
    }

    public class fPoint : IComparer<fPoint>
    {
        float lx, ly;

        public float x
        {
            get { return lx; }
            set { lx = value; }
        }

        public float y
        {
            get { return ly; }
            set { ly = value; }
        }

        public fPoint()
        {
            lx = ly = 0;
        }

        public fPoint(float ix, float iy)
        {
            lx = ix;
            ly = iy;
        }

        public static bool operator ==(fPoint a, fPoint b)
        {
            if ((a.x == b.x) && (a.y == b.y))
                return true;
            else
                return false;
        }

        public static bool operator !=(fPoint a, fPoint b)
        {
            if ((a.x == b.x) && (a.y == b.y))
                return false;
            else
                return true;
        }

        public static fPoint operator +(fPoint a, fPoint b)
        {
            return new fPoint(a.x + b.x, a.y + b.y);
        }

        public static fPoint operator -(fPoint a, fPoint b)
        {
            return new fPoint(a.x - b.x, a.y - b.y);
        }

        public override int GetHashCode()
        {
 	        return base.GetHashCode();
        }

        public override bool Equals(object o)
        {
            fPoint d = (fPoint)o;
            if ((this.x == d.x) && (this.y == d.y))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sub changes this point in place, whereas operator - leaves both operands unchanged and
        /// returns a new fPoint.
        /// </summary>
        public void Sub(fPoint f)
        {
            lx = lx - f.x;
            ly = ly - f.y;
        }

        #region IComparer<fPoint> Members

        /// <summary>
        /// Same distance-from-origin ordering as lPoint.Compare, on float coordinates, so (3,4) and
        /// (0,5) also tie here.
        /// </summary>
        public int Compare(fPoint x, fPoint y)
        {
            fPoint p1 = x;
            fPoint p2 = y;

            double v1 = Math.Sqrt(p1.x * p1.x + p1.y * p1.y);
            double v2 = Math.Sqrt(p2.x * p2.x + p2.y * p2.y);

            if (v1 < v2)
                return -1;
            else if (v1 == v2)
                return 0;
            else return 1;
        }

        #endregion
    }

    /// <summary>
    /// Pairs two endpoints, Points[0] and Points[1], with an int lValue.
    /// </summary>
    public class lVector
    {
        public int lValue;
        public lPoint[] Points = new lPoint[2];

        public lVector(lPoint lp1, lPoint lp2, int lv)
        {
            Points[0] = lp1;
            Points[1] = lp2;
            lValue = lv;
        }

        /// <summary>
        /// Being static, this hides object.Equals(object, object) rather than overriding Equals, so
        /// it runs only when called as lVector.Equals. Endpoint order is ignored, so (A,B) matches
        /// (B,A), and lValue is not compared.
        /// </summary>
        public static bool Equals(object objA, object objB)
        {
            lVector A, B;
            A = (lVector)objA;
            B = (lVector)objB;

            if ((((A.Points[0] == B.Points[0]) && (A.Points[1] == B.Points[1])) ||
                    ((A.Points[0] == B.Points[1]) && (A.Points[1] == B.Points[0]))))
                return true;
            else
                return false;
        }
    }

    public class VectorList:List<lVector>
    {
        public VectorList(int capacity):base(capacity){ }

        /// <summary>
        /// Linear scan using the order-insensitive lVector.Equals, so a reversed edge counts as
        /// contained; it hides List&lt;lVector&gt;.Contains only when called through a VectorList
        /// reference.
        /// </summary>
        public bool Contains(lVector lv)
        {
            foreach (lVector tlv in this)
            {
                if (lVector.Equals(lv, tlv))
                {
                    return true;
                }
            }
            return false;
        }
    }

    public class sVector
    {
        public int x;
        public int y; 
        public int l;

        public sVector(int tx, int ty, int tl)
        {
            x = tx;
            y = ty;
            l = tl;
        }

        /// <summary>
        /// -1 in all three fields marks an unset vector.
        /// </summary>
        public sVector()
        {
            x = y = l = -1;
        }

        /// <summary>
        /// Compares only x and y, so two sVectors that differ only in l are equal.
        /// </summary>
        public static bool Equals(object objA, object objB)
        {
            sVector A, B;
            A = (sVector)objA;
            B = (sVector)objB;

            if ((A.x == B.x) && (A.y == B.y))
                return true;
            else 
                return false;
        }
    }

    public class psVector
    {
        public sVector v;
        public int p;

        public psVector(int tx, int ty, int tl, int tp)
        {
            v = new sVector(tx, ty, tl);
            p = tp;
        }

        public psVector(sVector tv, int tp)
        {
            v = tv;
            p = tp;
        }

        /// <summary>
        /// The inner sVector gets the same -1 unset marker as sVector's default constructor, with p
        /// starting at 0.
        /// </summary>
        public psVector()
        {
            v = new sVector(-1, -1, -1);
            p = 0;
        }

        /// <summary>
        /// Compares all three fields of v but not p, so the same vector with different p values
        /// matches.
        /// </summary>
        public static bool Equals(object objA, object objB)
        {
            psVector A, B;
            A = (psVector)objA;
            B = (psVector)objB;

            if ((A.v.x == B.v.x) && (A.v.y == B.v.y) && (A.v.l == B.v.l))
                return true;
            else
                return false;
        }
    }
}

#endregion
