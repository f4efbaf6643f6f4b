// Stand-in for the UnityScript runtime (not the runtime itself): the converted scripts import
// Boo.Lang.Runtime and call nothing in it, so the namespace is all that is declared.
namespace Boo.Lang.Runtime
{
}
