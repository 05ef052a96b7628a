/*
 * Declares a public class that has no members, so it adds no behavior.
 */
using System.Resources;

using Ac.Mui;

namespace SolvaRel.SmartBrowser.Mui {
    public class SmartBrowserMuiHack {
    }
}
