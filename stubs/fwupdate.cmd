@echo off
rem Stand-in for the device's firmware update tool: a plain replacement, no device is flashed here.
rem Usage: fwupdate.cmd <firmware file>
rem Exit codes: 0 updated; 1 device not supported (the first line is not MODEL=FW100);
rem 2 firmware file missing or empty.
set "fw=%~1"
if "%fw%"=="" exit /b 2
if not exist "%fw%" exit /b 2
if %~z1 EQU 0 exit /b 2
set "line="
for /f "usebackq delims=" %%L in ("%fw%") do if not defined line set "line=%%L"
if not "%line%"=="MODEL=FW100" exit /b 1
rem Wait a few seconds, as a flash would.
powershell -NoProfile -Command "Start-Sleep -Seconds 5"
exit /b 0
