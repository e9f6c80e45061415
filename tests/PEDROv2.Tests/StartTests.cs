/*
 * Runs Main on its own thread, finds the Form1 it opens, closes it and checks that Main then
 * returns 0.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void MainOpensForm1AndReturnsZeroWhenItCloses()
    {
        int result = -1;
        var thread = new Thread(() => result = Module1.Main(new string[0]));
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        PEDROv2.Form1 form = null;
        for (int i = 0; i < 400 && (form == null || !form.IsHandleCreated); i++)
        {
            Thread.Sleep(50);
            form = Application.OpenForms.OfType<PEDROv2.Form1>().FirstOrDefault();
        }
        Assert.NotNull(form);
        // Close must run on the thread that owns the form, so it goes through Invoke.
        form.Invoke(new Action(form.Close));
        Assert.True(thread.Join(20000));
        Assert.Equal(0, result);
    }
}
