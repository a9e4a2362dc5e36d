// Stand-in for the Boo runtime (Boo.Lang): the scripts import it and call nothing of it, so this
// file only lets `using Boo.Lang;` compile.
namespace Boo.Lang {
}
