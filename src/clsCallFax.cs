using Newtonsoft.Json;
using System.Windows.Forms;

namespace selvalin
{
}
