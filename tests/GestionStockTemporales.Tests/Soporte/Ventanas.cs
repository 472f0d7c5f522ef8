using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GestionStockTemporales.Tests.Soporte
{
    /// <summary>
    /// Answers the modal windows and message boxes that a job opens, as a user would, and records
    /// what each one said.
    /// </summary>
    public class Ventanas : IDisposable
    {
        readonly Func<Form, DialogResult?> _respuesta;
        readonly Timer _timer = new Timer { Interval = 50 };
        readonly HashSet<Form> _vistas = new HashSet<Form>();
        public readonly List<string> Textos = new List<string>();

        /// <summary>
        /// respuesta gets each new modal window (with its controls' texts already in Textos) and
        /// returns the result to close it with, or null to leave it open for the test.
        /// </summary>
        public Ventanas(Func<Form, DialogResult?> respuesta)
        {
            _respuesta = respuesta;
            _timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || _vistas.Contains(f))
                        continue;
                    _vistas.Add(f);
                    Textos.Add(f.Text + ": " + string.Join(" ", Todos(f).Select(c => c.Text)));
                    DialogResult? r = _respuesta(f);
                    if (r.HasValue)
                        f.DialogResult = r.Value;
                }
            };
            _timer.Start();
        }

        static IEnumerable<Control> Todos(Control c)
        {
            foreach (Control h in c.Controls)
            {
                yield return h;
                foreach (Control n in Todos(h))
                    yield return n;
            }
        }

        /// <summary>Pumps the message loop until the condition holds, or fails after some seconds.</summary>
        public static void Esperar(Func<bool> condicion, int segundos = 20)
        {
            DateTime fin = DateTime.Now.AddSeconds(segundos);
            while (!condicion())
            {
                if (DateTime.Now > fin)
                    throw new TimeoutException("the window did not reach the expected state");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
