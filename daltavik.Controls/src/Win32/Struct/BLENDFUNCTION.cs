/*
 * A four-byte value type that holds a blend operation, flags, a constant source alpha and an alpha
 * format, set in that order by the constructor.
 */
namespace daltavik.Controls.Win32.Struct
{
    internal  struct BLENDFUNCTION
    { 
        internal byte BlendOp;
        internal byte BlendFlags; 
        internal byte SourceConstantAlpha; 
        internal byte AlphaFormat;

        internal BLENDFUNCTION(byte op, byte flags, byte alpha, byte format)
        {
            BlendOp = op; 
            BlendFlags = flags; 
            SourceConstantAlpha = alpha;            
                AlphaFormat = format; 
        }
             
    }

}
