using System;
using System.IO;
using Xunit;

// the stand-ins hold static state (screen, reachability, the ad queue, standard output): one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// what Debug.Log and Debug.LogError write while it is open
sealed class Log : IDisposable
{
    readonly TextWriter outWas = Console.Out;
    readonly TextWriter errorWas = Console.Error;
    readonly StringWriter output = new StringWriter();
    readonly StringWriter errors = new StringWriter();

    public Log()
    {
        Console.SetOut(output);
        Console.SetError(errors);
    }

    public string Out => output.ToString();
    public string Error => errors.ToString();

    public void Dispose()
    {
        Console.SetOut(outWas);
        Console.SetError(errorWas);
    }
}
