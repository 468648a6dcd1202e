/*
 * Two sets of layout sizes for the network graph: a base set of 600 by 800 and a set with the _LS
 * suffix of 704 by 223, with smaller device squares.
 */
namespace EvnoTec.Presentation.Logic.WPTNetworkImages
{
    public static class GraphicConst
    {
        public const int DeviceSquare = 50;
        public const int BaseWidth = 600;
        public const int BaseHeight = 800;
        public const int DeviceBufferY = 35;
        public const int DeviceBufferX = 10;
        
        public const int DeviceSquare30 = 30;
        public const int BaseWidth_LS = 704;
        public const int BaseHeight_LS = 223;
        public const int DeviceBufferX_LS = 20;
        public const int DeviceBufferY_LS = 3;
        
    }
}
