/*
 * Tests the Leq linear equation solver by writing a system to a temporary file, running Leq.Main
 * with redirected console streams, and reading each x[i]=value pair from what it printed. The data
 * file holds the unknown count n first, then n rows of n coefficients followed by the right-hand
 * side. Separators can be spaces or commas, and lines can end in CRLF.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Tests swap Console.In and Console.Out, so none runs beside another.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

public class LeqTests
{
    internal static string TempFile( string text ) {
        // A random name in the temp folder keeps tests from sharing a path.
        string path = Path.Combine( Path.GetTempPath( ), Path.GetRandomFileName( ) ) ;
        File.WriteAllText( path, text ) ;
        return path ;
    }

    // Runs Leq.Main in process with the given standard input and returns what it printed.
    internal static string Run( string input, params string[] args ) {
        TextReader oldIn = Console.In ;
        TextWriter oldOut = Console.Out ;
        var output = new StringWriter( ) ;
        Console.SetIn( new StringReader( input ) ) ;
        Console.SetOut( output ) ;
        // Restoring the streams in finally stops a throwing Main from leaving the console
        // redirected for later tests.
        try { Leq.Main( args ) ; }
        finally { Console.SetIn( oldIn ) ; Console.SetOut( oldOut ) ; }
        return output.ToString( ) ;
    }

    static void AssertSolution( string output, params double[] x ) {
        // Collects every x[index]=value pair in print order. The count must match before each
        // value is compared to nine decimal places.
        double[] got = Regex.Matches( output, @"x\[\d+\]=(\S+)" )
            .Select( m => double.Parse( m.Groups[1].Value ) ).ToArray( ) ;
        Assert.Equal( x.Length, got.Length ) ;
        for( int i=0; i<x.Length; i++ ) Assert.Equal( x[i], got[i], 9 ) ;
    }

    [Fact]
    public void SolvesTheFileNamedOnTheCommandLine( ) {
        string path = TempFile( "3\n1 1 1 6\n2 -1 1 3\n1 2 -1 2\n" ) ;
        // The system x+y+z=6, 2x-y+z=3, x+2y-z=2 has the solution 1, 2, 3.
        AssertSolution( Run( "\n", path ), 1, 2, 3 ) ;
    }

    [Fact]
    public void SmallPivotWithNoBetterRowBelowKeepsTheRows( ) {
        // The second pivot is 1e-8, but it is in the last row, so 1e-8·y=1e-8 still gives y=1.
        string path = TempFile( "2\n1 0 1\n0 1e-8 1e-8\n" ) ;
        AssertSolution( Run( "\n", path ), 1, 1 ) ;
    }

    [Fact]
    public void AsksForTheFileNameAndSwapsRowsOnAZeroPivot( ) {
        // The rows are y=2 and x+y=3, with a zero first pivot, so x=1 and y=2.
        string path = TempFile( "2\r\n0,1,2\r\n1,1,3\r\n" ) ;
        string output = Run( path + "\n\n" ) ;
        Assert.StartsWith( "データファイル名を入力＞", output ) ;
        AssertSolution( output, 1, 2 ) ;
    }

    [Fact]
    public void MissingFilePrintsTheIOExceptionAndExitsWith1( ) {
        // This test starts a separate dotnet process so that the exit code of 1 can be read.
        var start = new ProcessStartInfo( "dotnet" ) { RedirectStandardOutput = true } ;
        start.ArgumentList.Add( Path.Combine( AppContext.BaseDirectory, "Leq.dll" ) ) ;
        start.ArgumentList.Add( Path.Combine( Path.GetTempPath( ), Path.GetRandomFileName( ) ) ) ;
        using Process p = Process.Start( start ) ;
        string output = p.StandardOutput.ReadToEnd( ) ;
        p.WaitForExit( ) ;
        Assert.Equal( 1, p.ExitCode ) ;
        Assert.Contains( "FileNotFoundException", output ) ;
    }
}
