/*
 * Saves a demo device, then two test results dated today at 9:00 and 9:05, through the
 * business-layer managers with 1 as the new-record flag. It then prints per-test counts for that
 * day and every stored result row of the device.
 */
using System;
using System.Data;
using eAccuster.BLL;
using eAccuster.BO;

var day = DateTime.Today.AddHours(9);
DeviceManager.InsertOrUpdateDeviceDetails(new Device { DeviceID = "DEMO-1", UserIdPkey = "demo", Organization = "Demo Lab" }, 1);
ReadEmailManager.InsertOrUpdateEmailSamples(new ReadEmail { DeviceID = "DEMO-1", SampleID = "S1", TestName = "Glucose", Result = 96, TestDate = day }, 1);
ReadEmailManager.InsertOrUpdateEmailSamples(new ReadEmail { DeviceID = "DEMO-1", SampleID = "S2", TestName = "Urea", Result = 31, TestDate = day.AddMinutes(5) }, 1);
Console.WriteLine($"Tests on {day:yyyy-MM-dd}:");
foreach (DataRow row in ReadEmailManager.getTestCountByDate("DEMO-1", day.ToString("yyyy-MM-dd")).Rows)
    Console.WriteLine($"  {row["TestName"]}: {row["TestCount"]}");
Console.WriteLine("Results of DEMO-1:");
foreach (DataRow row in DeviceManager.GetDeviceDataByID("DEMO-1").Tables[0].Rows)
    Console.WriteLine($"  {row["SampleID"]} {row["TestName"]} = {row["Result"]} at {row["TestDate"]}");
