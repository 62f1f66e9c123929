/*
 * Declares a contract that turns a serial code into a short action number.
 */
using be.cyladex.irtable.irtable.serialtype;

namespace be.cyladex.irtable.irtable.convertors
{
    public interface IActionConvertor
    {
        short GetActionFromSerialCode(SerialCode code);
    }
}
