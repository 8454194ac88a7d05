using System.Reflection;

// アセンブリに関する一般情報
// The title is the file description, which Form1 shows as the window title.
[assembly: AssemblyTitle("テキトウインサツ")]

// The build number of "1.0.*" is the number of days from 2000-01-01 to the build, which Form1
// shows as the date of the version.
[assembly: AssemblyVersion("1.0.*")]
