using Veldevik.Syntax;

/// <summary>
/// The lines of a text the tests hand to a parser.
/// </summary>
sealed class Lines : List<string>, IStringList
{
    public Lines(string text) : base(text.Split('\n')) { }

    public string Text => string.Join("\n", this);
}

static class OrderSchema
{
    public const string Xsd = """
        <xs:schema xmlns:xs="http://www.w3.org/2001/XMLSchema">
          <xs:element name="order">
            <xs:complexType>
              <xs:sequence>
                <xs:choice>
                  <xs:element name="item" maxOccurs="unbounded">
                    <xs:complexType>
                      <xs:attribute name="kind">
                        <xs:simpleType>
                          <xs:restriction base="xs:string">
                            <xs:enumeration value="small"/>
                            <xs:enumeration value="large"/>
                          </xs:restriction>
                        </xs:simpleType>
                      </xs:attribute>
                      <xs:attribute name="count" type="xs:int"/>
                    </xs:complexType>
                  </xs:element>
                </xs:choice>
                <xs:element name="note" minOccurs="0">
                  <xs:simpleType>
                    <xs:restriction base="xs:string">
                      <xs:enumeration value="urgent"/>
                      <xs:enumeration value="later"/>
                    </xs:restriction>
                  </xs:simpleType>
                </xs:element>
              </xs:sequence>
            </xs:complexType>
            <xs:unique name="kinds">
              <xs:selector xpath="item"/>
              <xs:field xpath="@kind"/>
            </xs:unique>
          </xs:element>
        </xs:schema>
        """;
}
