// The start of a program that uses this library: connect to a NERP server, log in, add two VAT rates,
// list them, log out.   mono VatRates.exe <host:port> <user> <password>
using Client.Services;
using Common.GlobalProperties;
using Common.Model;
using Common.Model.Filter;
using CR_ClientManagerService;

// The command line gives host:port first, but it is passed here as the third argument, after user
// and password.
var manager = new ClientManagerService(args[1], args[2], args[0], GlobalStaticMethods.Version);
// Login runs only after Connect succeeds, because || stops at the first true operand.
if (!await manager.Connect() || !manager.Login().Result)
{
    Console.WriteLine("Cannot connect or log in to " + args[0]);
    return 1;
}
var service = new Service(manager);
Console.WriteLine("Added VAT rate " + service.AddOrUpdateVat(new VatModel()).ID);
Console.WriteLine("Added VAT rate " + service.AddOrUpdateVat(new VatModel()).ID);
var filter = new VatFilter("", null, false, false) { ItemsPerPage = 50 };
Console.WriteLine($"{service.GetVatsCount(filter)} VAT rates:");
foreach (var vat in service.GetVats(filter))
{
    Console.WriteLine("  VAT rate " + vat.ID);
}
Console.WriteLine("Logged out: " + manager.Logout(0));
return 0;
