/*
 * Checks that namer.GetName returns the account's full name from its passwd entry, or null when
 * that is blank.
 */
using System.Diagnostics;
using Xunit;
public class NamerTest
{
    [Fact]
    public void GetNameIsTheAccountsFullName()
    {
        var p = Process.Start(new ProcessStartInfo("sh", "-c \"getent passwd $(id -u)\"") { RedirectStandardOutput = true, UseShellExecute = false });
        // Field 4 of a passwd line is GECOS, and its first comma-separated part is the full name.
        string full = p.StandardOutput.ReadToEnd().Split(':')[4].Split(',')[0];
        p.WaitForExit();
        Assert.Equal(full == "" ? null : full, new SytaVik.namer().GetName());
    }
}
