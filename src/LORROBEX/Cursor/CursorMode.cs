/*
 * Switches the mouse pointer of the Windows Forms application by assigning one of the stock
 * Cursors shapes to Cursor.Current, with each static method setting one shape and returning. No
 * method records the previous shape, so a caller that shows Wait before a long task has to call
 * Default, or another shape, afterwards itself. The using directive sits inside the namespace so
 * that the name Cursor below resolves to the Windows Forms type rather than to the enclosing
 * Lorrobex.Cursor namespace.
 */
namespace Lorrobex.Cursor
{
    using System.Windows.Forms;

    public static class CursorMode
    {
        /* Zusammenfassung:
             Ruft die aktuelle Cursorform ab, setzt diesen auf die neue Form und löst anschließend
             das SetCursor-Ereignis aus.*/
        public static void Wait()
        {
            // The shape holds only while this thread stays busy. Once messages are pumped again,
            // for example through Application.DoEvents, controls can show their own cursor again,
            // so set this just before the blocking work.
            Cursor.Current = Cursors.WaitCursor;
        }

        /* ********************************************************************************
            [Default]
            Standard-Cursor für Hintergrund und Symbole.
            */
        public static void Default()
        {
            // Cursors.Default is the system's default pointer, which is usually the same image as
            // Arrow. It is the shape to return to after Wait.
            Cursor.Current = Cursors.Default;
        }

        /* ********************************************************************************
            [Arrow]
            Standard-Pfeile
            */
        public static void Arrow()
        {
            // Always the arrow image, even where the system default pointer differs.
            Cursor.Current = Cursors.Arrow;
        }

        /* ********************************************************************************
            [Cross]
            Faden-Cursor (Präzisionsauswahl).
            */
        public static void Cross()
        {
            Cursor.Current = Cursors.Cross;
        }

        /* ********************************************************************************
            [Help]
            Pfeil mit Fragezeichen für kontextbezogene Hilfe.
            */
        public static void Help()
        {
            Cursor.Current = Cursors.Help;
        }

        /* ********************************************************************************
            [Hand]
            Handsymbol für Hyperlinks.
            */
        public static void Hand()
        {
            Cursor.Current = Cursors.Hand;
        }

        /* ********************************************************************************
            [HSplit]
            Horizontal teilbarer Cursor.
            */
        public static void HSplit()
        {
            // HSplit marks a bar that splits the area horizontally; VSplit at the end of the class
            // is the vertical counterpart.
            Cursor.Current = Cursors.HSplit;
        }

        /* ********************************************************************************
            [IBeam]
            Textcursor (i-Beam).
            */
        public static void IBeam()
        {
            Cursor.Current = Cursors.IBeam;
        }

        /* ********************************************************************************
            [NoMove2D]
            Vierfachpfeil-Cursor mit Flächensymbol für 2D-Verschiebungen.
            */
        public static void NoMove2D()
        {
            // NoMove2D, NoMoveHoriz and NoMoveVert are the resting shapes shown during mouse-wheel
            // scrolling while the mouse stands still, for a window that can scroll both ways, only
            // horizontally or only vertically.
            Cursor.Current = Cursors.NoMove2D;
        }

        /* ********************************************************************************
            [NoMoveHoriz]
            Doppelpfeil-Cursor mit horizontalem Zeilensymbol.
            */
        public static void NoMoveHoriz()
        {
            Cursor.Current = Cursors.NoMoveHoriz;
        }

        /* ********************************************************************************
            [NoMoveVert]
            Doppelpfeil-Cursor mit vertikalem Zeilensymbol
            */
        public static void NoMoveVert()
        {
            Cursor.Current = Cursors.NoMoveVert;
        }

        /* ********************************************************************************
            [PanEast]
            Ost-Pan
            */
        public static void PanEast()
        {
            // The eight Pan methods differ only in direction (east, north-east, north, north-west,
            // south-east, south, south-west and west). Each gives the pointer shown while a wheel
            // scroll moves the window that way.
            Cursor.Current = Cursors.PanEast;
        }

        /* ********************************************************************************
            [PanNE]
            Nordost-Pan
            */
        public static void PanNE()
        {
            Cursor.Current = Cursors.PanNE;
        }

        /* ********************************************************************************
            [PanNorth]
            Nord-Pan
            */
        public static void PanNorth()
        {
            Cursor.Current = Cursors.PanNorth;
        }

        /* ********************************************************************************
            [PanNW]
            Nord-West-Pan
            */
        public static void PanNW()
        {
            Cursor.Current = Cursors.PanNW;
        }

        /* ********************************************************************************
            [PanSE]
            Süd-Ost-Pan
            */
        public static void PanSE()
        {
            Cursor.Current = Cursors.PanSE;
        }

        /* ********************************************************************************
            [PanSouth]
            Süd-Pan
            */
        public static void PanSouth()
        {
            Cursor.Current = Cursors.PanSouth;
        }

        /* ********************************************************************************
            [PanSW]
            Süd-West-Pan
            */
        public static void PanSW()
        {
            Cursor.Current = Cursors.PanSW;
        }

        /* ********************************************************************************
            [PanWest]
            West-Pan
            */
        public static void PanWest()
        {
            Cursor.Current = Cursors.PanWest;
        }

        /* ********************************************************************************
           [SizeAll]
           Vierfachpfeil mit 4 Richtungsspitzen
           */
        public static void SizeAll()
        {
            // Four-headed pointer for moving or sizing in any direction; the four Size methods
            // after it are the two-headed resize arrows.
            Cursor.Current = Cursors.SizeAll;
        }

        /* ********************************************************************************
            [SizeNESW]
            Zweifachpfeil, der von nordost nach südwest zeigt.
            */
        public static void SizeNESW()
        {
            // The north-east to south-west diagonal suits a top-right or bottom-left corner grip;
            // SizeNWSE suits the other two corners.
            Cursor.Current = Cursors.SizeNESW;
        }

        /* ********************************************************************************
            [SizeNS]
            Zweifachpfeil, der von nord nach süd zeigt.
            */
        public static void SizeNS()
        {
            // Suits top and bottom edges.
            Cursor.Current = Cursors.SizeNS;
        }

        /* ********************************************************************************
            [SizeNWSE]
            Zweifachpfeil, der von nordwest nach südost zeigt
            */
        public static void SizeNWSE()
        {
            Cursor.Current = Cursors.SizeNWSE;
        }

        /* ********************************************************************************
            [SizeWE]
            Zweifachpfeil, der von west nach ost zeigt.
            */
        public static void SizeWE()
        {
            // Suits left and right edges.
            Cursor.Current = Cursors.SizeWE;
        }

        /* ********************************************************************************
            [UpArrow]
            Pfeil, der nordwärts zeigt.
            */
        public static void UpArrow()
        {
            Cursor.Current = Cursors.UpArrow;
        }

        /* ********************************************************************************
            [VSplit]
            Vertikal teilbarer Cursor
            */
        public static void VSplit()
        {
            Cursor.Current = Cursors.VSplit;
        }
    }
}
