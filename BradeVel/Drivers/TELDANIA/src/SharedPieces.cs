// The signal-name picker is GALBETO's, compiled in from there (see TELDANIAGUI.csproj). It
// works on the device page it is given, here this driver's page.
global using DeviceControl = BradeVel.Drivers.TELDANIA.DeviceControl;
