using System.Windows.Forms;

public static class Global
{
    public static Label statusLabel;
    public static ProgressBar statusProgressBar;
    public static string responseFilePath;
    
}
