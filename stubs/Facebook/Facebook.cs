// Stand-in of the Facebook plug-in: Cargando, ConstantesJuego and Mira only name the namespace
// (`using Facebook;`) and use nothing from it, so the stand-in is the empty namespace. A namespace
// with no type in it does not reach another assembly, so it holds one empty, unused type.
namespace Facebook
{
    internal static class Vacio
    {
    }
}
