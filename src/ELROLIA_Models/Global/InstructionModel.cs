namespace ELROLIA_Models.Global
{
    /// <summary>
    /// Holds an instruction id and its name as a lookup pair.
    /// </summary>
    public class InstructionModel
    {
        public int Instruction_Id { get; set; }
        public string Instruction_Name { get; set; }
    }
}
