// The program's images and files, held in code: the art is not part of this source, so each image is a
// blank, transparent placeholder of the size the forms and the chart rulers use.
using System.Drawing;

namespace CyveVik.Properties
{
    internal class Resources
    {
        // Icons of the add/remove buttons on the rulers chart2 and chart3.
        internal static Bitmap Add_Stringer => Blank(24, 24);
        internal static Bitmap Add_Stringer_Selected => Blank(24, 24);
        internal static Bitmap Remove_Stringer => Blank(24, 24);
        internal static Bitmap Remove_Stringer_Selected => Blank(24, 24);
        internal static Bitmap Add_First_Vertical_ShearField => Blank(24, 24);
        internal static Bitmap Add_First_Vertical_ShearField_Selected => Blank(24, 24);
        internal static Bitmap Add_Last_Vertical_ShearField => Blank(24, 24);
        internal static Bitmap Add_Last_Vertical_ShearField_Selected => Blank(24, 24);
        internal static Bitmap Remove_First_Vertical_ShearField => Blank(24, 24);
        internal static Bitmap Remove_First_Vertical_ShearField_Selected => Blank(24, 24);
        internal static Bitmap Remove_Last_Vertical_ShearField => Blank(24, 24);
        internal static Bitmap Remove_Last_Vertical_ShearField_Selected => Blank(24, 24);
        internal static Bitmap Add_First_Hoizontal_ShearField => Blank(24, 24);
        internal static Bitmap Add_First_Hoizontal_ShearField_Selected => Blank(24, 24);
        internal static Bitmap Add_Last_Hoizontal_ShearField => Blank(24, 24);
        internal static Bitmap Add_Last_Hoizontal_ShearField_Selected => Blank(24, 24);
        internal static Bitmap Remove_First_Hoizontal_ShearField => Blank(24, 24);
        internal static Bitmap Remove_First_Hoizontal_ShearField_Selected => Blank(24, 24);
        internal static Bitmap Remove_Last_Hoizontal_ShearField => Blank(24, 24);
        internal static Bitmap Remove_Last_Hoizontal_ShearField_Selected => Blank(24, 24);

        // Button and dialog images.
        internal static Bitmap DeleteButtonImage_small => Blank(16, 16);
        internal static Bitmap Icon_Edit => Blank(16, 16);
        internal static Bitmap IconPortrait => Blank(32, 44);
        internal static Bitmap IconLandscape => Blank(44, 32);
        internal static Bitmap CyveVik___Ikon__Square_ => Blank(64, 64);

        /// <summary>
        /// The new model written for the CyveVik ShearWall companion program when the Shear Wall tool
        /// opens it: an empty file, so the companion starts from an empty model.
        /// </summary>
        internal static byte[] New_ShearWall_model => new byte[0];

        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height);
        }
    }
}
