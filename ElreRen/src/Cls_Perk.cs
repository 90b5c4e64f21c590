namespace ElreRen
{
  // BibleStore creates one; none of its members is used.
  class Cls_Perk
  {
  }
}
