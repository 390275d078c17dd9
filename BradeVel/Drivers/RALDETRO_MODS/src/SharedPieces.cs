// Two pieces of this driver are shared with other drivers and compiled in from there (see
// RALDETRO_MODSGUI.csproj): the signal-name picker of GALBETO and the function-item
// comparer of MOD_TELVABEX. The picker works on the device page it is given, here this
// driver's page.
global using BradeVel.Drivers.GALBETO;
global using BradeVel.Drivers.MOD_TELVABEX;
global using DeviceControl = BradeVel.Drivers.RALDETRO_MODS.RALDETRO_MODS_DeviceControl;
