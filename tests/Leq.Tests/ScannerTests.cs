/*
 * Tests Scanner over temporary files. It checks that tokens split on commas, tabs, spaces and line
 * ends, and it checks whole-line reads and the per-line readers that fill an array and return how
 * many items they stored. The second test captures console output to count the read-failure
 * message.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class ScannerTests
{
    [Fact]
    public void ReadsTokensAndLines( ) {
        string path = LeqTests.TempFile(
            "12,3.5\tabc\r\nwhole line\r\n1,2\t3\r\n1.5 2.5\r\nx,y\tz\r\n" ) ;
        Scanner sc = new Scanner( path ) ;
        Assert.Equal( 12, sc.NextInt( ) ) ;
        Assert.Equal( 3.5, sc.NextDouble( ) ) ;
        Assert.Equal( "abc", sc.Next( ) ) ;
        Assert.Equal( "whole line", sc.NextLine( ) ) ;
        int[] ints = new int[3] ;
        Assert.Equal( 3, sc.NextLineInts( ints ) ) ;
        Assert.Equal( new[] { 1, 2, 3 }, ints ) ;
        double[] reals = new double[2] ;
        Assert.Equal( 2, sc.NextLineDoubles( reals ) ) ;
        Assert.Equal( new[] { 1.5, 2.5 }, reals ) ;
        // One line remains, so HasNext is true here and false once that line is read.
        Assert.True( sc.HasNext( ) ) ;
        string[] strings = new string[3] ;
        Assert.Equal( 3, sc.NextLineStrings( strings ) ) ;
        Assert.Equal( new[] { "x", "y", "z" }, strings ) ;
        Assert.False( sc.HasNext( ) ) ;
        sc.Close( ) ;
    }

    [Fact]
    public void BadNumbersGiveZeroAndTheEndOfFileGivesTheEndOfFileValues( ) {
        TextWriter oldOut = Console.Out ;
        var output = new StringWriter( ) ;
        Console.SetOut( output ) ;
        try {
            Scanner sc = new Scanner( LeqTests.TempFile( "x\r\ny 8\r\n" ) ) ;
            // "x" is not a number, so the read gives 0 instead of throwing.
            Assert.Equal( 0, sc.NextInt( ) ) ;
            int[] ints = new int[2] ;
            // The bad token y still counts as a stored item and is stored as 0.
            Assert.Equal( 2, sc.NextLineInts( ints ) ) ;
            Assert.Equal( new[] { 0, 8 }, ints ) ;
            // Past the end of the file.
            Assert.Equal( "エラー", sc.Next( ) ) ;
            Assert.Equal( 0, sc.NextInt( ) ) ;
            Assert.Equal( 0, sc.NextDouble( ) ) ;
            // Only separators left: HasNext answers true, but the file ends during the skip.
            string seps = LeqTests.TempFile( "1 \n\n" ) ;
            // Each of the three scanners consumes the 1 and then meets only a space and a blank
            // line.
            Scanner s1 = new Scanner( seps ), s2 = new Scanner( seps ), s3 = new Scanner( seps ) ;
            s1.Next( ) ; s2.NextInt( ) ; s3.NextDouble( ) ;
            Assert.True( s1.HasNext( ) ) ;
            Assert.Equal( "エラー", s1.Next( ) ) ;
            Assert.Equal( 0, s2.NextInt( ) ) ;
            Assert.Equal( 0, s3.NextDouble( ) ) ;
        } finally { Console.SetOut( oldOut ) ; }
        // Exactly six copies of the message must appear across all the reads above, so adding or
        // dropping a failing read changes this count.
        Assert.Equal( 6, Regex.Matches( output.ToString( ), "ファイルから読み込めません!" ).Count ) ;
    }
}
