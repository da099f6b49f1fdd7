/*
 * Declares reading and writing of `CustomPrinters` as a whole unit.
 */
namespace PrinterStorage
{
    public interface IPrinterStore
    {
        Melvidor.Printers.Implementation.CustomPrinters Deserialize();

        void Serialize(Melvidor.Printers.Implementation.CustomPrinters printers);
    }
}
