/*
 * Starts the application by setting the edition, letting the application singleton initialize and
 * return the arguments it should run with, then running it. Any exception is shown to the user
 * with its message and stack trace. The process is killed afterwards, whether Run returned or
 * threw.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using Ixrorio.bCisive;
using Ixrorio.bCisive.Gui;
using Ixrorio.AppAndViews;

#pragma warning disable 1591
/// <summary>
/// This class contains the entry point for bCisive
/// </summary>
static class Program
    {
    /// <summary>
    /// The main entry point for bCisive.
    /// </summary>
    [STAThread]
    private static void Main(string[] args)
        {
        try
            {
            EditionManager.Edition = Edition.Professional;
            // Initialize returns an object, so it is cast back to string[], and the result
            // replaces the original arguments passed to Run.
            args = (string[])bCisiveApplication.Instance.Initialize(args);
            bCisiveApplication.Instance.Run(args);
            }
        catch (Exception ex)
            {
            string msg = "Sorry, bCisive has encountered an unexpected error." + Environment.NewLine + Environment.NewLine;
            msg += ex.Message + Environment.NewLine + ex.StackTrace;
            MessageBox.Show(msg, "bCisive Alert", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        Process currentProcess = Process.GetCurrentProcess();
        // Reached on both the normal and error paths, so the process always ends here.
        currentProcess.Kill();
        }
    }
#pragma warning restore 1591
